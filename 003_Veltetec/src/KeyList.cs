/*
 * Holds fixed lookup tables in which each row pairs two string keys with a display name, one
 * static array per product line, plus three string arrays of camera property names. Static field
 * initializers build every row before any table is first read. No method here searches the tables;
 * the class only stores rows and exposes each row's three strings through read-write properties.
 * Many key pairs recur across tables, but each array builds its own KeyList instances, so the same
 * pair can carry the generic "USB Camera" label in one table and a model label in another.
 */
using System;

namespace Veltetec {
    /// <summary>
    /// Each instance is one table row: two keys and a name. The arrays below are public, static and
    /// not readonly, and every row has public setters. Any code can therefore swap a whole table,
    /// replace an element, or rename a row in place, and every later reader of that table sees the
    /// change. Rows are never shared between tables, because each initializer calls the constructor
    /// again, so an edit to a row in one table leaves the matching pair in every other table
    /// unchanged.
    /// </summary>
    public class KeyList {

        /// <summary>
        /// Holds 24 rows. Seven 04f2 pairs, two 1bcf pairs and ten 0603 pairs follow the first row.
        /// Then come 1bcf/8101, 04f2/300d and 04f2/4002, and the "wireless"/"cam" row is last. The
        /// first row is written as "1901", "04f2", so 04f2 sits in Key2 there, while every other
        /// hex row here has it in Key1. All names are "USB Camera" except the final "WiFi Camera".
        /// </summary>
        public static KeyList[] camKeyList = 
        {
            new KeyList("1901", "04f2", "USB Camera"),
            new KeyList("04f2", "1601", "USB Camera"),
            new KeyList("04f2", "1701", "USB Camera"),
            new KeyList("04f2", "1711", "USB Camera"),
            new KeyList("04f2", "1980", "USB Camera"),
            new KeyList("04f2", "1981", "USB Camera"),
            new KeyList("04f2", "1982", "USB Camera"),
            new KeyList("04f2", "2001", "USB Camera"),
            new KeyList("1bcf", "2cc1", "USB Camera"),
            new KeyList("1bcf", "2cc2", "USB Camera"),
            new KeyList("0603", "4050", "USB Camera"),
            new KeyList("0603", "4052", "USB Camera"),
            new KeyList("0603", "4060", "USB Camera"),
            new KeyList("0603", "4061", "USB Camera"),
            new KeyList("0603", "4062", "USB Camera"),
            new KeyList("0603", "4063", "USB Camera"),
            new KeyList("0603", "4064", "USB Camera"),
            new KeyList("0603", "4065", "USB Camera"),
            new KeyList("0603", "4090", "USB Camera"),
            new KeyList("0603", "0300", "USB Camera"),
            new KeyList("1bcf", "8101", "USB Camera"),
            new KeyList("04f2", "300d", "USB Camera"),
            new KeyList("04f2", "4002", "USB Camera"),
            new KeyList("wireless", "cam", "WiFi Camera")
        };

        /// <summary>
        /// Holds the same 24 pairs, in the same order and with the same names, as camKeyList. It is
        /// still a separate array with separate row objects, so a pair added, removed or renamed in
        /// one of the two has to be changed in the other by hand.
        /// </summary>
        public static KeyList[] MicroCamKeyList =
        {
            new KeyList("1901", "04f2", "USB Camera"),
            new KeyList("04f2", "1601", "USB Camera"),
            new KeyList("04f2", "1701", "USB Camera"),
            new KeyList("04f2", "1711", "USB Camera"),
            new KeyList("04f2", "1980", "USB Camera"),
            new KeyList("04f2", "1981", "USB Camera"),
            new KeyList("04f2", "1982", "USB Camera"),
            new KeyList("04f2", "2001", "USB Camera"),
            new KeyList("1bcf", "2cc1", "USB Camera"),
            new KeyList("1bcf", "2cc2", "USB Camera"),
            new KeyList("0603", "4050", "USB Camera"),
            new KeyList("0603", "4052", "USB Camera"),
            new KeyList("0603", "4060", "USB Camera"),
            new KeyList("0603", "4061", "USB Camera"),
            new KeyList("0603", "4062", "USB Camera"),
            new KeyList("0603", "4063", "USB Camera"),
            new KeyList("0603", "4064", "USB Camera"),
            new KeyList("0603", "4065", "USB Camera"),
            new KeyList("0603", "4090", "USB Camera"),
            new KeyList("0603", "0300", "USB Camera"),
            new KeyList("1bcf", "8101", "USB Camera"),
            new KeyList("04f2", "300d", "USB Camera"),
            new KeyList("04f2", "4002", "USB Camera"),
            new KeyList("wireless", "cam", "WiFi Camera")
        };

        /// <summary>
        /// Holds 23 rows. The pairs 04f2/1711 and 04f2/2001 each appear twice: first at the top
        /// with a model label, and again further down as "USB Camera". A front-to-back scan
        /// therefore meets the model labels before the generic duplicates. Compared with
        /// camKeyList, this table lacks the 1bcf/8101, 04f2/300d and 04f2/4002 rows.
        /// </summary>
        public static KeyList[] MelvaVoKeyList =
        {
            new KeyList("04f2", "1711", "MC500-G3"),
            new KeyList("04f2", "2001", "MC4K"),
            new KeyList("1901", "04f2", "USB Camera"),
            new KeyList("04f2", "1601", "USB Camera"),
            new KeyList("04f2", "1701", "USB Camera"),
            new KeyList("04f2", "1711", "USB Camera"),
            new KeyList("04f2", "1980", "USB Camera"),
            new KeyList("04f2", "1981", "USB Camera"),
            new KeyList("04f2", "1982", "USB Camera"),
            new KeyList("04f2", "2001", "USB Camera"),
            new KeyList("1bcf", "2cc1", "USB Camera"),
            new KeyList("1bcf", "2cc2", "USB Camera"),
            new KeyList("0603", "4050", "USB Camera"),
            new KeyList("0603", "4052", "USB Camera"),
            new KeyList("0603", "4060", "USB Camera"),
            new KeyList("0603", "4061", "USB Camera"),
            new KeyList("0603", "4062", "USB Camera"),
            new KeyList("0603", "4063", "USB Camera"),
            new KeyList("0603", "4064", "USB Camera"),
            new KeyList("0603", "4065", "USB Camera"),
            new KeyList("0603", "4090", "USB Camera"),
            new KeyList("0603", "0300", "USB Camera"),
            new KeyList("wireless", "cam", "WiFi Camera")
        };

        /// <summary>
        /// Holds 49 rows, the long layout that most of the later tables follow. It starts with
        /// 0c45/6366 and ends with 0603/4050, 0603/0300 and the "wireless" row. Every hex row is
        /// labelled "USB Camera" except the second 04f2/a00f row. The pair 04f2/a00f appears twice,
        /// second and thirty-eighth, and the later copy is named "USBcamera" without a space. So
        /// the two rows for one pair differ only in that label.
        /// </summary>
        public static KeyList[] RGcamKeyList =
       {
            
            new KeyList("0c45", "6366", "USB Camera"),
            new KeyList("04f2", "a00f", "USB Camera"),
            new KeyList("0ac8", "c453", "USB Camera"),
            new KeyList("04f2", "3002", "USB Camera"),
            new KeyList("04f2", "a0ec", "USB Camera"),
            new KeyList("04f2", "3005", "USB Camera"),
            new KeyList("04f2", "3006", "USB Camera"),
            new KeyList("04f2", "4001", "USB Camera"),
            new KeyList("04f2", "4002", "USB Camera"),
            new KeyList("04f2", "4003", "USB Camera"),
            new KeyList("04f2", "4004", "USB Camera"),
            new KeyList("04f2", "a002", "USB Camera"),
            new KeyList("04f2", "a003", "USB Camera"),
            new KeyList("04f2", "a004", "USB Camera"),
            new KeyList("04f2", "a007", "USB Camera"),
            new KeyList("04f2", "a008", "USB Camera"),           
            new KeyList("04f2", "a009", "USB Camera"),
            new KeyList("04f2", "a00a", "USB Camera"),
            new KeyList("04f2", "a00b", "USB Camera"),
            new KeyList("1bcf", "8101", "USB Camera"),
            new KeyList("1bcf", "d74e", "USB Camera"),
            new KeyList("1bcf", "474d", "USB Camera"),
            new KeyList("04f2", "3000", "USB Camera"),
            new KeyList("04f2", "3008", "USB Camera"),
            new KeyList("04f2", "300b", "USB Camera"),
            new KeyList("04f2", "300c", "USB Camera"),
            new KeyList("04f2", "300d", "USB Camera"),
            new KeyList("04f2", "300e", "USB Camera"),
            new KeyList("04f2", "a00e", "USB Camera"),
            new KeyList("04f2", "a00c", "USB Camera"),
            new KeyList("04f2", "a00d", "USB Camera"),
            new KeyList("04f2", "300a", "USB Camera"),
            new KeyList("04f2", "3004", "USB Camera"),
            new KeyList("0c45", "64ab", "USB Camera"),
            new KeyList("04f2", "4754", "USB Camera"),
            new KeyList("04f2", "474d", "USB Camera"),
            new KeyList("04f2", "474e", "USB Camera"),
            new KeyList("04f2", "a00f", "USBcamera"),
            new KeyList("04f2", "a010", "USB Camera"),
            new KeyList("0603", "8612", "USB Camera"),
            new KeyList("19ab", "1050", "USB Camera"),
            new KeyList("04f2", "3009", "USB Camera"),
            new KeyList("04f2", "300f", "USB Camera"),
            new KeyList("04f2", "4005", "USB Camera"),
            new KeyList("04f2", "474f", "USB Camera"),
            new KeyList("04f2", "aa01", "USB Camera"),
            new KeyList("0603", "4050", "USB Camera"),
            new KeyList("0603", "0300", "USB Camera"),
            new KeyList("wireless", "cam", "WiFi Camera")
        };

        /// <summary>
        /// Holds 56 rows in an order unlike the other long tables. The first 24 rows all carry
        /// model labels, beginning with 0603/8612, and include the reversed-order pairs 1901/04f2
        /// and 1902/04f2. The remaining rows are mostly "USB Camera", with a few model labels
        /// scattered among them. Several labels cover more than one pair. For example, one label is
        /// shared by a00c, a010, a00e and a00d. The pair 04f2/a00f appears twice, both times as
        /// "USB Camera". The closing "wireless" row is named "WiFi device", not "WiFi Camera" as in
        /// the other tables.
        /// </summary>
        public static KeyList[] JCAMcamKeyList =
        {
            
            new KeyList("0603", "8612", "DC-4350"),
            new KeyList("04f2", "4005", "DS-3800"),
            new KeyList("04f2", "3009", "DS-3500"),
            new KeyList("04f2", "474f", "DS-3200"),
            new KeyList("04f2", "a008", "DS-2500A"),
            new KeyList("04f2", "300c", "DM-5500W"),
            new KeyList("04f2", "4002", "DM-5800"),
            new KeyList("04f2", "4001", "DM-5800"),
            new KeyList("04f2", "300d", "DM-5500"),
            new KeyList("04f2", "a007", "DS-2500"),
            new KeyList("1bcf", "8101", "DM-5200"),
            new KeyList("04f2", "300a", "SC-9500W"),
            new KeyList("04f2", "a00c", "DS-2500WF"),
            new KeyList("04f2", "a010", "DS-2500WF"),
            new KeyList("04f2", "a00a", "DS-2500"),
            new KeyList("04f2", "3008", "MJ-Wifi-A"),
            new KeyList("04f2", "4008", "DM-5800W"),
            new KeyList("0603", "4050", "DS-2210"),
            new KeyList("04f2", "3010", "DM-5500W"),
            new KeyList("04f2", "3011", "MJ-Wifi-A"),
            new KeyList("04f2", "3012", "MS-55WF"),
            new KeyList("1901", "04f2", "DS-3500"),
            new KeyList("1902", "04f2", "DS-3500"),
            new KeyList("04f2", "a011", "DS-3500WF"),
            new KeyList("0c45", "6366", "USB Camera"),
            new KeyList("04f2", "a00f", "USB Camera"),
            new KeyList("0ac8", "c453", "USB Camera"),
            new KeyList("04f2", "3002", "DM-5500"),
            new KeyList("04f2", "a0ec", "USB Camera"),
            new KeyList("04f2", "3005", "DM-5500"),
            new KeyList("04f2", "3006", "DM-5500"),
            new KeyList("04f2", "4003", "DM800-W"),
            new KeyList("04f2", "4004", "USB Camera"),
            new KeyList("04f2", "a002", "USB Camera"),
            new KeyList("04f2", "a003", "USB Camera"),
            new KeyList("04f2", "a004", "USB Camera"),
            new KeyList("04f2", "a009", "USB Camera"),
            new KeyList("04f2", "a00b", "USB Camera"),
            new KeyList("1bcf", "d74e", "USB Camera"),
            new KeyList("1bcf", "474d", "USB Camera"),
            new KeyList("04f2", "3000", "USB Camera"),
            new KeyList("04f2", "300b", "MJ-Wifi-A"),
            new KeyList("04f2", "300e", "USB Camera"),
            new KeyList("04f2", "a00e", "DS-2500WF"),
            new KeyList("04f2", "a00d", "DS-2500WF"),
            new KeyList("04f2", "3004", "USB Camera"),
            new KeyList("0c45", "64ab", "USB Camera"),
            new KeyList("04f2", "4754", "USB Camera"),
            new KeyList("04f2", "474d", "USB Camera"),
            new KeyList("04f2", "474e", "USB Camera"),
            new KeyList("04f2", "a00f", "USB Camera"),
            new KeyList("19ab", "1050", "USB Camera"),
            
            new KeyList("04f2", "300f", "USB Camera"),
            new KeyList("04f2", "aa01", "USB Camera"),
            new KeyList("0603", "0300", "USB Camera"),
            new KeyList("wireless", "cam", "WiFi device")
        };

        /// <summary>
        /// Holds 56 rows, most with model labels. Some labels cover several pairs, such as one
        /// label for 3002, 3005 and 3006, and one for all three 1bcf rows. Unlike the other tables,
        /// the "wireless"/"cam" row is fortieth and not last. The final row instead uses the words
        /// "device" and "usb" as keys and has an empty name. Beside 19ab/1050, this table also
        /// lists 19ab/1000, 1010, 1015 and 1020, as well as the reversed pair 1902/04f2 and
        /// 04f2/a011.
        /// </summary>
        public static KeyList[] SelneZoCamcamKeyList =
        {
            
            new KeyList("0c45", "6366", "USB Camera"),
            new KeyList("04f2", "a00f", "USB Camera"),
            new KeyList("0ac8", "c453", "USB Camera"),
            new KeyList("04f2", "3002", "A99"),
            new KeyList("04f2", "a0ec", "M101"),
            new KeyList("04f2", "3005", "A99"),
            new KeyList("04f2", "3006", "A99"),
            new KeyList("04f2", "4001", "A100"),
            new KeyList("04f2", "4002", "DM800"),
            new KeyList("04f2", "4003", "DM800-W"),
            new KeyList("04f2", "4004", "K100"),
            new KeyList("04f2", "a002", "S6"),
            new KeyList("04f2", "a003", "F1"),
            new KeyList("04f2", "a004", "MC500-W"),
            new KeyList("04f2", "a007", "MC500_HD51"),
            new KeyList("04f2", "a008", "MC500"),
            new KeyList("04f2", "a009", "HD51"),
            new KeyList("04f2", "a00a", "MC500-W"),
            new KeyList("04f2", "a00b", "HD51-W"),
            new KeyList("1bcf", "8101", "PAO22Z"),
            new KeyList("1bcf", "d74e", "PAO22Z"),
            new KeyList("1bcf", "474d", "PAO22Z"),
            new KeyList("04f2", "3000", "KP01U0"),
            new KeyList("04f2", "3008", "W5"),
            new KeyList("04f2", "300b", "W5"),
            new KeyList("04f2", "300c", "DM500-W"),
            new KeyList("04f2", "300d", "DM500"),
            new KeyList("04f2", "300e", "KP01T0"),
            new KeyList("04f2", "a00e", "MC500W"),
            new KeyList("04f2", "a00c", "MC500W"),
            new KeyList("04f2", "a00d", "MC500W"),
            new KeyList("04f2", "300a", "Scanner"),
            new KeyList("04f2", "3004", "Scanner"),
            new KeyList("0c45", "64ab", "AA10"),
            new KeyList("04f2", "4754", "KP01N5"),
            new KeyList("04f2", "474d", "HM02CE"),
            new KeyList("04f2", "474e", "HM02CE"),
            new KeyList("04f2", "a00f", "USBcamera"),
            new KeyList("04f2", "a010", "KP01N0"),
            new KeyList("wireless", "cam", "WiFi Camera"),
            new KeyList("0603", "8612", "DM350"),
            new KeyList("19ab", "1050", "SelvaLix HD"),
            new KeyList("19ab", "1000", "SelvaLix HR"),
            new KeyList("19ab", "1010", "SelvaLix HR2"),
            new KeyList("19ab", "1015", "SelvaLix HR"),
            new KeyList("19ab", "1020", "SelvaLix HR2"),
            new KeyList("04f2", "3009", "MC500-S"),
            new KeyList("04f2", "300f", "USB Camera"),
            new KeyList("04f2", "4005", "MC800-S"),
            new KeyList("04f2", "474f", "MC200-S"),
            new KeyList("04f2", "aa01", "USB Camera"),
            new KeyList("0603", "4050", "USB Camera"),
            new KeyList("1902", "04f2", "USB Camera"),
            new KeyList("04f2", "a011", "USB Camera"),
            new KeyList("0603", "0300", "USB Camera"),
            new KeyList("device", "usb", "")
        };

        /// <summary>
        /// Holds 48 rows: the same pairs and order as RGcamKeyList through 04f2/aa01, with both
        /// 04f2/a00f rows named "USB Camera". It ends with 0603/0300 and then 0603/4050. It is the
        /// only table in this class with no "wireless"/"cam" row, so any wireless lookup made
        /// against it finds nothing.
        /// </summary>
        public static KeyList[] RRR_U_KeyList =
        {
            
            new KeyList("0c45", "6366", "USB Camera"),
            new KeyList("04f2", "a00f", "USB Camera"),
            new KeyList("0ac8", "c453", "USB Camera"),
            new KeyList("04f2", "3002", "USB Camera"),
            new KeyList("04f2", "a0ec", "USB Camera"),
            new KeyList("04f2", "3005", "USB Camera"),
            new KeyList("04f2", "3006", "USB Camera"),
            new KeyList("04f2", "4001", "USB Camera"),
            new KeyList("04f2", "4002", "USB Camera"),
            new KeyList("04f2", "4003", "USB Camera"),
            new KeyList("04f2", "4004", "USB Camera"),
            new KeyList("04f2", "a002", "USB Camera"),
            new KeyList("04f2", "a003", "USB Camera"),
            new KeyList("04f2", "a004", "USB Camera"),
            new KeyList("04f2", "a007", "USB Camera"),
            new KeyList("04f2", "a008", "USB Camera"),
            new KeyList("04f2", "a009", "USB Camera"),
            new KeyList("04f2", "a00a", "USB Camera"),
            new KeyList("04f2", "a00b", "USB Camera"),
            new KeyList("1bcf", "8101", "USB Camera"),
            new KeyList("1bcf", "d74e", "USB Camera"),
            new KeyList("1bcf", "474d", "USB Camera"),
            new KeyList("04f2", "3000", "USB Camera"),
            new KeyList("04f2", "3008", "USB Camera"),
            new KeyList("04f2", "300b", "USB Camera"),
            new KeyList("04f2", "300c", "USB Camera"),
            new KeyList("04f2", "300d", "USB Camera"),
            new KeyList("04f2", "300e", "USB Camera"),
            new KeyList("04f2", "a00e", "USB Camera"),
            new KeyList("04f2", "a00c", "USB Camera"),
            new KeyList("04f2", "a00d", "USB Camera"),
            new KeyList("04f2", "300a", "USB Camera"),
            new KeyList("04f2", "3004", "USB Camera"),
            new KeyList("0c45", "64ab", "USB Camera"),
            new KeyList("04f2", "4754", "USB Camera"),
            new KeyList("04f2", "474d", "USB Camera"),
            new KeyList("04f2", "474e", "USB Camera"),
            new KeyList("04f2", "a00f", "USB Camera"),
            new KeyList("04f2", "a010", "USB Camera"),
            new KeyList("0603", "8612", "USB Camera"),
            new KeyList("19ab", "1050", "USB Camera"),
            new KeyList("04f2", "3009", "USB Camera"),
            new KeyList("04f2", "300f", "USB Camera"),
            new KeyList("04f2", "4005", "USB Camera"),
            new KeyList("04f2", "474f", "USB Camera"),
            new KeyList("04f2", "aa01", "USB Camera"),
            new KeyList("0603", "0300", "USB Camera"),
            new KeyList("0603", "4050", "USB Camera")
        };

        /// <summary>
        /// Holds 49 rows: every pair of RRR_U_KeyList, with 0603/4050 and 0603/0300 in the opposite
        /// order, plus the closing "wireless" row. Every hex row is "USB Camera", so this table
        /// differs from RGcamKeyList only in the second 04f2/a00f name. A table further down
        /// repeats this one row for row.
        /// </summary>
        public static KeyList[] RRR_W_KeyList =
        {
            
            new KeyList("0c45", "6366", "USB Camera"),
            new KeyList("04f2", "a00f", "USB Camera"),
            new KeyList("0ac8", "c453", "USB Camera"),
            new KeyList("04f2", "3002", "USB Camera"),
            new KeyList("04f2", "a0ec", "USB Camera"),
            new KeyList("04f2", "3005", "USB Camera"),
            new KeyList("04f2", "3006", "USB Camera"),
            new KeyList("04f2", "4001", "USB Camera"),
            new KeyList("04f2", "4002", "USB Camera"),
            new KeyList("04f2", "4003", "USB Camera"),
            new KeyList("04f2", "4004", "USB Camera"),
            new KeyList("04f2", "a002", "USB Camera"),
            new KeyList("04f2", "a003", "USB Camera"),
            new KeyList("04f2", "a004", "USB Camera"),
            new KeyList("04f2", "a007", "USB Camera"),
            new KeyList("04f2", "a008", "USB Camera"),
            new KeyList("04f2", "a009", "USB Camera"),
            new KeyList("04f2", "a00a", "USB Camera"),
            new KeyList("04f2", "a00b", "USB Camera"),
            new KeyList("1bcf", "8101", "USB Camera"),
            new KeyList("1bcf", "d74e", "USB Camera"),
            new KeyList("1bcf", "474d", "USB Camera"),
            new KeyList("04f2", "3000", "USB Camera"),
            new KeyList("04f2", "3008", "USB Camera"),
            new KeyList("04f2", "300b", "USB Camera"),
            new KeyList("04f2", "300c", "USB Camera"),
            new KeyList("04f2", "300d", "USB Camera"),
            new KeyList("04f2", "300e", "USB Camera"),
            new KeyList("04f2", "a00e", "USB Camera"),
            new KeyList("04f2", "a00c", "USB Camera"),
            new KeyList("04f2", "a00d", "USB Camera"),
            new KeyList("04f2", "300a", "USB Camera"),
            new KeyList("04f2", "3004", "USB Camera"),
            new KeyList("0c45", "64ab", "USB Camera"),
            new KeyList("04f2", "4754", "USB Camera"),
            new KeyList("04f2", "474d", "USB Camera"),
            new KeyList("04f2", "474e", "USB Camera"),
            new KeyList("04f2", "a00f", "USB Camera"),
            new KeyList("04f2", "a010", "USB Camera"),
            new KeyList("0603", "8612", "USB Camera"),
            new KeyList("19ab", "1050", "USB Camera"),
            new KeyList("04f2", "3009", "USB Camera"),
            new KeyList("04f2", "300f", "USB Camera"),
            new KeyList("04f2", "4005", "USB Camera"),
            new KeyList("04f2", "474f", "USB Camera"),
            new KeyList("04f2", "aa01", "USB Camera"),
            new KeyList("0603", "4050", "USB Camera"),
            new KeyList("0603", "0300", "USB Camera"),
            new KeyList("wireless", "cam", "WiFi Camera")
        };

        /// <summary>
        /// Most rows here match SelneZoCamcamKeyList, but a few pairs carry different model names
        /// and the trailing 19ab rows are fewer. Edits made to one of these two tables do not carry
        /// over to the other.
        /// </summary>
        public static KeyList[] TalmeLixKeyList =
        {
            
            new KeyList("0c45", "6366", "USB Camera"),
            new KeyList("04f2", "a00f", "USB Camera"),
            new KeyList("0ac8", "c453", "USB Camera"),
            new KeyList("04f2", "3002", "A99"),
            new KeyList("04f2", "a0ec", "M101"),
            new KeyList("04f2", "3005", "A99"),
            new KeyList("04f2", "3006", "A99"),
            new KeyList("04f2", "4001", "A100"),
            new KeyList("04f2", "4002", "DM800"),
            new KeyList("04f2", "4003", "DM800-W"),
            new KeyList("04f2", "4004", "K100"),
            new KeyList("04f2", "a002", "S6"),
            new KeyList("04f2", "a003", "F1"),
            new KeyList("04f2", "a004", "MC500-W"),
            new KeyList("04f2", "a007", "EV504U"),
            new KeyList("04f2", "a008", "EV504U"),
            new KeyList("04f2", "a009", "HT51"),
            new KeyList("04f2", "a00a", "MC500-W"),
            new KeyList("04f2", "a00b", "HT51-W"),
            new KeyList("1bcf", "8101", "PAO22Z"),
            new KeyList("1bcf", "d74e", "PAO22Z"),
            new KeyList("1bcf", "474d", "PAO22Z"),
            new KeyList("04f2", "3000", "KP01U0"),
            new KeyList("04f2", "3008", "W5"),
            new KeyList("04f2", "300b", "W5"),
            new KeyList("04f2", "300c", "TM500-W"),
            new KeyList("04f2", "300d", "TM500"),
            new KeyList("04f2", "300e", "KP01T0"),
            new KeyList("04f2", "a00e", "MC500W"),
            new KeyList("04f2", "a00c", "MC500W"),
            new KeyList("04f2", "a00d", "MC500W"),
            new KeyList("04f2", "300a", "Scanner"),
            new KeyList("04f2", "3004", "Scanner"),
            new KeyList("0c45", "64ab", "AA10"),
            new KeyList("04f2", "4754", "KP01N5"),
            new KeyList("04f2", "474d", "HM02CE"),
            new KeyList("04f2", "474e", "HM02CE"),
            new KeyList("04f2", "a00f", "USBcamera"),
            new KeyList("04f2", "a010", "KP01N0"),
            new KeyList("0603", "8612", "DM350"),
            new KeyList("19ab", "1050", "SelvaLix HD"),
            new KeyList("04f2", "3009", "MC500-S"),
            new KeyList("04f2", "300f", "USB Camera"),
            new KeyList("04f2", "4005", "MC800-S"),
            new KeyList("04f2", "474f", "MC200-S"),
            new KeyList("04f2", "aa01", "USB Camera"),
            new KeyList("0603", "4050", "USB Camera"),
            new KeyList("0603", "0300", "USB Camera"),
            new KeyList("wireless", "cam", "WiFi Camera")
        };


        /// <summary>
        /// Holds 49 rows in the RGcamKeyList order. The first 41 rows, from 0c45/6366 through
        /// 19ab/1050, all share one product label. The last eight keep generic names: 3009, 300f,
        /// 4005, 474f, aa01, 0603/4050, 0603/0300 and "wireless". Both 04f2/a00f rows, second and
        /// thirty-eighth, fall inside the first 41, so here the duplicate pair carries the same
        /// label twice.
        /// </summary>
        public static KeyList[] ZALLARIOKeyList =
        {
            new KeyList("0c45", "6366", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "a00f", "ZALLARIO ECLIPSE"),
            new KeyList("0ac8", "c453", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "3002", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "a0ec", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "3005", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "3006", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "4001", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "4002", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "4003", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "4004", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "a002", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "a003", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "a004", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "a007", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "a008", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "a009", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "a00a", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "a00b", "ZALLARIO ECLIPSE"),
            new KeyList("1bcf", "8101", "ZALLARIO ECLIPSE"),
            new KeyList("1bcf", "d74e", "ZALLARIO ECLIPSE"),
            new KeyList("1bcf", "474d", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "3000", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "3008", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "300b", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "300c", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "300d", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "300e", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "a00e", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "a00c", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "a00d", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "300a", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "3004", "ZALLARIO ECLIPSE"),
            new KeyList("0c45", "64ab", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "4754", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "474d", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "474e", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "a00f", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "a010", "ZALLARIO ECLIPSE"),
            new KeyList("0603", "8612", "ZALLARIO ECLIPSE"),
            new KeyList("19ab", "1050", "ZALLARIO ECLIPSE"),
            new KeyList("04f2", "3009", "USB Camera"),
            new KeyList("04f2", "300f", "USB Camera"),
            new KeyList("04f2", "4005", "USB Camera"),
            new KeyList("04f2", "474f", "USB Camera"),
            new KeyList("04f2", "aa01", "USB Camera"),
            new KeyList("0603", "4050", "USB Camera"),
            new KeyList("0603", "0300", "USB Camera"),
            new KeyList("wireless", "cam", "WiFi Camera")
        };

        /// <summary>
        /// Holds the same 49 pairs, in the same order and with the same names, as RRR_W_KeyList:
        /// all "USB Camera" except the final "WiFi Camera". Because the two are separate arrays,
        /// they can drift apart if only one is edited.
        /// </summary>
        public static KeyList[] ValmelinWiFiMicroscopeKeyList =
        {
            new KeyList("0c45", "6366", "USB Camera"),
            new KeyList("04f2", "a00f", "USB Camera"),
            new KeyList("0ac8", "c453", "USB Camera"),
            new KeyList("04f2", "3002", "USB Camera"),
            new KeyList("04f2", "a0ec", "USB Camera"),
            new KeyList("04f2", "3005", "USB Camera"),
            new KeyList("04f2", "3006", "USB Camera"),
            new KeyList("04f2", "4001", "USB Camera"),
            new KeyList("04f2", "4002", "USB Camera"),
            new KeyList("04f2", "4003", "USB Camera"),
            new KeyList("04f2", "4004", "USB Camera"),
            new KeyList("04f2", "a002", "USB Camera"),
            new KeyList("04f2", "a003", "USB Camera"),
            new KeyList("04f2", "a004", "USB Camera"),
            new KeyList("04f2", "a007", "USB Camera"),
            new KeyList("04f2", "a008", "USB Camera"),
            new KeyList("04f2", "a009", "USB Camera"),
            new KeyList("04f2", "a00a", "USB Camera"),
            new KeyList("04f2", "a00b", "USB Camera"),
            new KeyList("1bcf", "8101", "USB Camera"),
            new KeyList("1bcf", "d74e", "USB Camera"),
            new KeyList("1bcf", "474d", "USB Camera"),
            new KeyList("04f2", "3000", "USB Camera"),
            new KeyList("04f2", "3008", "USB Camera"),
            new KeyList("04f2", "300b", "USB Camera"),
            new KeyList("04f2", "300c", "USB Camera"),
            new KeyList("04f2", "300d", "USB Camera"),
            new KeyList("04f2", "300e", "USB Camera"),
            new KeyList("04f2", "a00e", "USB Camera"),
            new KeyList("04f2", "a00c", "USB Camera"),
            new KeyList("04f2", "a00d", "USB Camera"),
            new KeyList("04f2", "300a", "USB Camera"),
            new KeyList("04f2", "3004", "USB Camera"),
            new KeyList("0c45", "64ab", "USB Camera"),
            new KeyList("04f2", "4754", "USB Camera"),
            new KeyList("04f2", "474d", "USB Camera"),
            new KeyList("04f2", "474e", "USB Camera"),
            new KeyList("04f2", "a00f", "USB Camera"),
            new KeyList("04f2", "a010", "USB Camera"),
            new KeyList("0603", "8612", "USB Camera"),
            new KeyList("19ab", "1050", "USB Camera"),
            new KeyList("04f2", "3009", "USB Camera"),
            new KeyList("04f2", "300f", "USB Camera"),
            new KeyList("04f2", "4005", "USB Camera"),
            new KeyList("04f2", "474f", "USB Camera"),
            new KeyList("04f2", "aa01", "USB Camera"),
            new KeyList("0603", "4050", "USB Camera"),
            new KeyList("0603", "0300", "USB Camera"),
            new KeyList("wireless", "cam", "WiFi Camera")
        };

        /// <summary>
        /// Holds 59 rows: the RGcamKeyList layout through 04f2/aa01, then ten pairs not in that
        /// table. These are 04f2/3500 to 3503, 0603/4054, 04f2/4008, 4009 and 3010 to 3012,
        /// followed by 0603/4050, 0603/0300 and "wireless". Three model labels replace "USB
        /// Camera". One covers 3002, 3005, 3006, 300a and 3004, a second covers a007, a009 and
        /// a00b, and a third covers 300c and 300d.
        /// </summary>
        public static KeyList[] CYDEVIOCAMKeyList =
        {
            
            new KeyList("0c45", "6366", "USB Camera"),
            new KeyList("04f2", "a00f", "USB Camera"),
            new KeyList("0ac8", "c453", "USB Camera"),
            new KeyList("04f2", "3002", "WV-5000"),
            new KeyList("04f2", "a0ec", "USB Camera"),
            new KeyList("04f2", "3005", "WV-5000"),
            new KeyList("04f2", "3006", "WV-5000"),
            new KeyList("04f2", "4001", "USB Camera"),
            new KeyList("04f2", "4002", "USB Camera"),
            new KeyList("04f2", "4003", "USB Camera"),
            new KeyList("04f2", "4004", "USB Camera"),
            new KeyList("04f2", "a002", "USB Camera"),
            new KeyList("04f2", "a003", "USB Camera"),
            new KeyList("04f2", "a004", "USB Camera"),
            new KeyList("04f2", "a007", "DM-5000"),
            new KeyList("04f2", "a008", "USB Camera"),
            new KeyList("04f2", "a009", "DM-5000"),
            new KeyList("04f2", "a00a", "USB Camera"),
            new KeyList("04f2", "a00b", "DM-5000"),
            new KeyList("1bcf", "8101", "USB Camera"),
            new KeyList("1bcf", "d74e", "USB Camera"),
            new KeyList("1bcf", "474d", "USB Camera"),
            new KeyList("04f2", "3000", "USB Camera"),
            new KeyList("04f2", "3008", "USB Camera"),
            new KeyList("04f2", "300b", "USB Camera"),
            new KeyList("04f2", "300c", "WS-5000"),
            new KeyList("04f2", "300d", "WS-5000"),
            new KeyList("04f2", "300e", "USB Camera"),
            new KeyList("04f2", "a00e", "USB Camera"),
            new KeyList("04f2", "a00c", "USB Camera"),
            new KeyList("04f2", "a00d", "USB Camera"),
            new KeyList("04f2", "300a", "WV-5000"),
            new KeyList("04f2", "3004", "WV-5000"),
            new KeyList("0c45", "64ab", "USB Camera"),
            new KeyList("04f2", "4754", "USB Camera"),
            new KeyList("04f2", "474d", "USB Camera"),
            new KeyList("04f2", "474e", "USB Camera"),
            new KeyList("04f2", "a00f", "USB Camera"),
            new KeyList("04f2", "a010", "USB Camera"),
            new KeyList("0603", "8612", "USB Camera"),
            new KeyList("19ab", "1050", "USB Camera"),
            new KeyList("04f2", "3009", "USB Camera"),
            new KeyList("04f2", "300f", "USB Camera"),
            new KeyList("04f2", "4005", "USB Camera"),
            new KeyList("04f2", "474f", "USB Camera"),
            new KeyList("04f2", "aa01", "USB Camera"),
            new KeyList("04f2", "3500", "USB Camera"),
            new KeyList("04f2", "3501", "USB Camera"),
            new KeyList("04f2", "3502", "USB Camera"),
            new KeyList("04f2", "3503", "USB Camera"),
            new KeyList("0603", "4054", "USB Camera"),
            new KeyList("0603", "4050", "USB Camera"),
            new KeyList("04f2", "4008", "USB Camera"),
            new KeyList("04f2", "4009", "USB Camera"),
            new KeyList("04f2", "3010", "USB Camera"),
            new KeyList("04f2", "3011", "USB Camera"),
            new KeyList("04f2", "3012", "USB Camera"),
            new KeyList("0603", "0300", "USB Camera"),
            new KeyList("wireless", "cam", "WiFi Camera")
        };

        /// <summary>
        /// Holds 55 rows in which only the seven 19ab pairs carry model labels. These are 1050,
        /// 1000, 1010, 1015, 1020, 2000 and 2010. Of those, 19ab/2000 and 19ab/2010 appear in no
        /// other table here. 19ab/2010 is not grouped with the other 19ab rows; it sits between
        /// 0603/4050 and 0603/0300. The second 04f2/a00f row keeps the "USBcamera" spelling.
        /// </summary>
        public static KeyList[] SelvalixCaptureKeyList =
        {
            
            new KeyList("0c45", "6366", "USB Camera"),
            new KeyList("04f2", "a00f", "USB Camera"),
            new KeyList("0ac8", "c453", "USB Camera"),
            new KeyList("04f2", "3002", "USB Camera"),
            new KeyList("04f2", "a0ec", "USB Camera"),
            new KeyList("04f2", "3005", "USB Camera"),
            new KeyList("04f2", "3006", "USB Camera"),
            new KeyList("04f2", "4001", "USB Camera"),
            new KeyList("04f2", "4002", "USB Camera"),
            new KeyList("04f2", "4003", "USB Camera"),
            new KeyList("04f2", "4004", "USB Camera"),
            new KeyList("04f2", "a002", "USB Camera"),
            new KeyList("04f2", "a003", "USB Camera"),
            new KeyList("04f2", "a004", "USB Camera"),
            new KeyList("04f2", "a007", "USB Camera"),
            new KeyList("04f2", "a008", "USB Camera"),
            new KeyList("04f2", "a009", "USB Camera"),
            new KeyList("04f2", "a00a", "USB Camera"),
            new KeyList("04f2", "a00b", "USB Camera"),
            new KeyList("1bcf", "8101", "USB Camera"),
            new KeyList("1bcf", "d74e", "USB Camera"),
            new KeyList("1bcf", "474d", "USB Camera"),
            new KeyList("04f2", "3000", "USB Camera"),
            new KeyList("04f2", "3008", "USB Camera"),
            new KeyList("04f2", "300b", "USB Camera"),
            new KeyList("04f2", "300c", "USB Camera"),
            new KeyList("04f2", "300d", "USB Camera"),
            new KeyList("04f2", "300e", "USB Camera"),
            new KeyList("04f2", "a00e", "USB Camera"),
            new KeyList("04f2", "a00c", "USB Camera"),
            new KeyList("04f2", "a00d", "USB Camera"),
            new KeyList("04f2", "300a", "USB Camera"),
            new KeyList("04f2", "3004", "USB Camera"),
            new KeyList("0c45", "64ab", "USB Camera"),
            new KeyList("04f2", "4754", "USB Camera"),
            new KeyList("04f2", "474d", "USB Camera"),
            new KeyList("04f2", "474e", "USB Camera"),
            new KeyList("04f2", "a00f", "USBcamera"),
            new KeyList("04f2", "a010", "USB Camera"),
            new KeyList("0603", "8612", "USB Camera"),
            new KeyList("19ab", "1050", "SelvaLix HD"),
            new KeyList("19ab", "1000", "SelvaLix HR"),
            new KeyList("19ab", "1010", "SelvaLix HR2"),
            new KeyList("19ab", "1015", "SelvaLix HR"),
            new KeyList("19ab", "1020", "SelvaLix HR2"),
            new KeyList("19ab", "2000", "SelvaLix HR5"),
            new KeyList("04f2", "3009", "USB Camera"),
            new KeyList("04f2", "300f", "USB Camera"),
            new KeyList("04f2", "4005", "USB Camera"),
            new KeyList("04f2", "474f", "USB Camera"),
            new KeyList("04f2", "aa01", "USB Camera"),
            new KeyList("0603", "4050", "USB Camera"),
            new KeyList("19ab", "2010", "SelvaLix HR"),
            new KeyList("0603", "0300", "USB Camera"),
            new KeyList("wireless", "cam", "WiFi Camera")
        };

        /// <summary>
        /// Holds 21 rows: camKeyList without its 1bcf/8101, 04f2/300d and 04f2/4002 rows, and
        /// otherwise the same pairs in the same order. Its 20 hex rows are all "USB Camera", and
        /// the "wireless" row is last.
        /// </summary>
        public static KeyList[] MELBETORKeyList =
        {
            new KeyList("1901", "04f2", "USB Camera"),
            new KeyList("04f2", "1601", "USB Camera"),
            new KeyList("04f2", "1701", "USB Camera"),
            new KeyList("04f2", "1711", "USB Camera"),
            new KeyList("04f2", "1980", "USB Camera"),
            new KeyList("04f2", "1981", "USB Camera"),
            new KeyList("04f2", "1982", "USB Camera"),
            new KeyList("04f2", "2001", "USB Camera"),
            new KeyList("1bcf", "2cc1", "USB Camera"),
            new KeyList("1bcf", "2cc2", "USB Camera"),
            new KeyList("0603", "4050", "USB Camera"),
            new KeyList("0603", "4052", "USB Camera"),
            new KeyList("0603", "4060", "USB Camera"),
            new KeyList("0603", "4061", "USB Camera"),
            new KeyList("0603", "4062", "USB Camera"),
            new KeyList("0603", "4063", "USB Camera"),
            new KeyList("0603", "4064", "USB Camera"),
            new KeyList("0603", "4065", "USB Camera"),
            new KeyList("0603", "4090", "USB Camera"),
            new KeyList("0603", "0300", "USB Camera"),
            new KeyList("wireless", "cam", "WiFi Camera")
        };

        /// <summary>
        /// Holds 53 rows in the long layout, including 19ab/1000, 1010, 1015 and 1020, which are
        /// all named "USB Camera" here. Only two rows carry model labels: 04f2/a008 and 0603/8612.
        /// The second 04f2/a00f row is spelled "USBcamera", as in RGcamKeyList.
        /// </summary>
        public static KeyList[] INSIZEISMDM40CamKeyList =
        {
            
            new KeyList("0c45", "6366", "USB Camera"),
            new KeyList("04f2", "a00f", "USB Camera"),
            new KeyList("0ac8", "c453", "USB Camera"),
            new KeyList("04f2", "3002", "USB Camera"),
            new KeyList("04f2", "a0ec", "USB Camera"),
            new KeyList("04f2", "3005", "USB Camera"),
            new KeyList("04f2", "3006", "USB Camera"),
            new KeyList("04f2", "4001", "USB Camera"),
            new KeyList("04f2", "4002", "USB Camera"),
            new KeyList("04f2", "4003", "USB Camera"),
            new KeyList("04f2", "4004", "USB Camera"),
            new KeyList("04f2", "a002", "USB Camera"),
            new KeyList("04f2", "a003", "USB Camera"),
            new KeyList("04f2", "a004", "USB Camera"),
            new KeyList("04f2", "a007", "USB Camera"),
            new KeyList("04f2", "a008", "ISM-ZS60"),
            new KeyList("04f2", "a009", "USB Camera"),
            new KeyList("04f2", "a00a", "USB Camera"),
            new KeyList("04f2", "a00b", "USB Camera"),
            new KeyList("1bcf", "8101", "USB Camera"),
            new KeyList("1bcf", "d74e", "USB Camera"),
            new KeyList("1bcf", "474d", "USB Camera"),
            new KeyList("04f2", "3000", "USB Camera"),
            new KeyList("04f2", "3008", "USB Camera"),
            new KeyList("04f2", "300b", "USB Camera"),
            new KeyList("04f2", "300c", "USB Camera"),
            new KeyList("04f2", "300d", "USB Camera"),
            new KeyList("04f2", "300e", "USB Camera"),
            new KeyList("04f2", "a00e", "USB Camera"),
            new KeyList("04f2", "a00c", "USB Camera"),
            new KeyList("04f2", "a00d", "USB Camera"),
            new KeyList("04f2", "300a", "USB Camera"),
            new KeyList("04f2", "3004", "USB Camera"),
            new KeyList("0c45", "64ab", "USB Camera"),
            new KeyList("04f2", "4754", "USB Camera"),
            new KeyList("04f2", "474d", "USB Camera"),
            new KeyList("04f2", "474e", "USB Camera"),
            new KeyList("04f2", "a00f", "USBcamera"),
            new KeyList("04f2", "a010", "USB Camera"),
            new KeyList("0603", "8612", "ISM-DM40"),
            new KeyList("19ab", "1050", "USB Camera"),
            new KeyList("19ab", "1000", "USB Camera"),
            new KeyList("19ab", "1010", "USB Camera"),
            new KeyList("19ab", "1015", "USB Camera"),
            new KeyList("19ab", "1020", "USB Camera"),
            new KeyList("04f2", "3009", "USB Camera"),
            new KeyList("04f2", "300f", "USB Camera"),
            new KeyList("04f2", "4005", "USB Camera"),
            new KeyList("04f2", "474f", "USB Camera"),
            new KeyList("04f2", "aa01", "USB Camera"),
            new KeyList("0603", "4050", "USB Camera"),
            new KeyList("0603", "0300", "USB Camera"),
            new KeyList("wireless", "cam", "WiFi Camera")
        };

        /// <summary>
        /// The 3500–3503 and 0603/4054 pairs carry model names here. The same pairs appear under
        /// the generic label in CYDEVIOCAMKeyList.
        /// </summary>
        public static KeyList[] SelneZoCaptureVersionKeyList =
        {
            
            new KeyList("0c45", "6366", "USB Camera"),
            new KeyList("04f2", "a00f", "USB Camera"),
            new KeyList("0ac8", "c453", "USB Camera"),
            new KeyList("04f2", "3002", "USB Camera"),
            new KeyList("04f2", "a0ec", "USB Camera"),
            new KeyList("04f2", "3005", "USB Camera"),
            new KeyList("04f2", "3006", "USB Camera"),
            new KeyList("04f2", "4001", "USB Camera"),
            new KeyList("04f2", "4002", "USB Camera"),
            new KeyList("04f2", "4003", "USB Camera"),
            new KeyList("04f2", "4004", "USB Camera"),
            new KeyList("04f2", "a002", "USB Camera"),
            new KeyList("04f2", "a003", "USB Camera"),
            new KeyList("04f2", "a004", "USB Camera"),
            new KeyList("04f2", "a007", "USB Camera"),
            new KeyList("04f2", "a008", "USB Camera"),
            new KeyList("04f2", "a009", "USB Camera"),
            new KeyList("04f2", "a00a", "USB Camera"),
            new KeyList("04f2", "a00b", "USB Camera"),
            new KeyList("1bcf", "8101", "USB Camera"),
            new KeyList("1bcf", "d74e", "USB Camera"),
            new KeyList("1bcf", "474d", "USB Camera"),
            new KeyList("04f2", "3000", "USB Camera"),
            new KeyList("04f2", "3008", "USB Camera"),
            new KeyList("04f2", "300b", "USB Camera"),
            new KeyList("04f2", "300c", "USB Camera"),
            new KeyList("04f2", "300d", "USB Camera"),
            new KeyList("04f2", "300e", "USB Camera"),
            new KeyList("04f2", "a00e", "USB Camera"),
            new KeyList("04f2", "a00c", "USB Camera"),
            new KeyList("04f2", "a00d", "USB Camera"),
            new KeyList("04f2", "300a", "USB Camera"),
            new KeyList("04f2", "3004", "USB Camera"),
            new KeyList("0c45", "64ab", "USB Camera"),
            new KeyList("04f2", "4754", "USB Camera"),
            new KeyList("04f2", "474d", "USB Camera"),
            new KeyList("04f2", "474e", "USB Camera"),
            new KeyList("04f2", "a00f", "USBcamera"),
            new KeyList("04f2", "a010", "USB Camera"),
            new KeyList("0603", "8612", "UHN350"),
            new KeyList("19ab", "1050", "USB Camera"),
            new KeyList("19ab", "1000", "USB Camera"),
            new KeyList("19ab", "1010", "USB Camera"),
            new KeyList("19ab", "1015", "USB Camera"),
            new KeyList("19ab", "1020", "USB Camera"),
            new KeyList("04f2", "3009", "USB Camera"),
            new KeyList("04f2", "300f", "USB Camera"),
            new KeyList("04f2", "4005", "USB Camera"),
            new KeyList("04f2", "474f", "USB Camera"),
            new KeyList("04f2", "aa01", "USB Camera"),
            new KeyList("04f2", "3500", "UH350"),
            new KeyList("04f2", "3501", "UHM350"),
            new KeyList("04f2", "3502", "H800-2713S-3MF"),
            new KeyList("04f2", "3503", "UHM350-11"),
            new KeyList("0603", "4054", "HC210"),
            new KeyList("0603", "4050", "USB Camera"),
            new KeyList("0603", "0300", "USB Camera"),
            new KeyList("wireless", "cam", "WiFi Camera")
        };

        /// <summary>
        /// Holds 14 names at indexes 0 to 13, from Brightness at 0 to Powerline at 13. The three
        /// Reserved entries fill indexes 10 to 12. Removing them would move Powerline from 13 to
        /// 10, so any code that picks a name by numeric position depends on keeping them.
        /// </summary>
        public static string[] procAmpList = { "Brightness", "Contrast", "Hue", "Saturation", "Sharpness", "Gamma",
                                               "Colorenable", "WhiteBalance", "BacklightCompensation", "Gain", "Reserved1",
                                               "Reserved2", "Reserved3", "Powerline"
                                             };

        /// <summary>
        /// Holds seven names at indexes 0 to 6: Pan at 0, Zoom at 3, Exposure at 4, Aperture at 5
        /// and Focus at 6. Inserting or reordering entries shifts every later index by one.
        /// </summary>
        public static string[] camCtlList = { "Pan", "Tilt", "Roll", "Zoom", "Exposure", "Aperture", "Focus" };

        /// <summary>
        /// Holds eight names at indexes 0 to 7. Supported is at 0, Min and Max at 1 and 2, and
        /// AutoSupported at 3. DefaultVal and DefaultFlag sit at 4 and 5, followed by Val and Flag
        /// at 6 and 7, so each value is directly followed by its flag.
        /// </summary>
        public static string[] propList = { "Supported", "Min", "Max", "AutoSupported", "DefaultVal", "DefaultFlag",
                                            "Val", "Flag"
                                          };

        /// <summary>
        /// The String.Empty initializers never survive construction. The only constructor assigns
        /// all three fields, so each field holds whatever the caller passed, even null.
        /// </summary>
        private string key1 = String.Empty;
        private string key2 = String.Empty;
        private string name = String.Empty;

        /// <summary>
        /// Stores the three arguments exactly as given, with no trimming, case change or null
        /// check. A row therefore holds the literal text of its initializer, for example lowercase
        /// "a00f" or the empty name in the "device"/"usb" row.
        /// </summary>
        public KeyList(string key1, string key2, string name)
        {
            this.key1 = key1;
            this.key2 = key2;
            this.name = name;
        }

        /// <summary>
        /// In most rows this is a four-character lowercase hex string such as "04f2". Exceptions
        /// are the reversed rows, where it is "1901" or "1902", and the word rows, where it is
        /// "wireless" or "device".
        /// </summary>
        public string Key1
        {
            get { return key1; }
            // Replaces the key on this one row object. The row stays at its position in its array,
            // and no other table's copy of the pair changes.
            set { key1 = value; }
        }

        /// <summary>
        /// Usually the second four-character hex string of the pair. In the reversed rows it is
        /// "04f2", and in the word rows it is "cam" or "usb".
        /// </summary>
        public string Key2
        {
            get { return key2; }
            // Assigning here does not re-check for a second row with the same key pair, so a table
            // can end up holding such repeats.
            set { key2 = value; }
        }

        /// <summary>
        /// Either the generic "USB Camera" text, a "WiFi Camera" or "WiFi device" text on the
        /// wireless rows, a model label, or, in one row, an empty string.
        /// </summary>
        public string Name
        {
            get { return name; }
            // Renaming a row affects only this table's instance, since no row object appears in
            // more than one array.
            set { name = value; }
        }
    }
}
