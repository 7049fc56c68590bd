/*
 * Localizes Windows Forms screens from INI files through the kernel32 private-profile API, and can
 * write the current texts back out. Reflection walks an owner's instance fields, and each field
 * whose declared type name is in a fixed list gets its text replaced from keys such as
 * "Text_<control name>" in a section named after the owner, plus an optional font. Listed
 * composite user controls are descended into for two more levels, each using its own Name as
 * section. The entry points resolve the INI path into the static LangFilePath, which the nested
 * reads and oReadLangFromIni reuse, so one of them must run first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Reflection;

namespace Veltetec
{
    /// <summary>
    /// All members are static, so LangFilePath is shared by every form localized in the process.
    /// The most recent entry-point call decides which file every later nested read and every
    /// oReadLangFromIni call use.
    /// </summary>
    public class oLang
    {
        /// <summary>
        /// Full path of the active language file. It stays null until oInitUserControlLang,
        /// UserControlLang or oInitUILang assigns it. oReadLangFromIni calls Trim on it, so a read
        /// before any of these throws a NullReferenceException.
        /// </summary>
        static string LangFilePath = null;

        #region API声明区域

        /// <summary>
        /// Writes one key/value pair into a section of an INI file. It is declared without a
        /// CharSet, so its strings are marshalled as ANSI, while the reader below binds explicitly
        /// to the Unicode entry point.
        /// </summary>
        [DllImport("kernel32")]
        public static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        /// <summary>
        /// The Unicode profile reader copies the value, or def when the key or file is absent, into
        /// retVal. It writes at most size characters including the terminator and returns the
        /// number copied without the terminator.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "GetPrivateProfileStringW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern int GetPrivateProfileStringW(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);
        /// <summary>
        /// Turns the native call into a string. Every caller in this class passes 512 for size,
        /// which matches the builder's capacity, and an empty def, so a missing key comes back as
        /// an empty string.
        /// </summary>
        static string GetPrivateProfileString(string section, string key, string def, int size, string filePath)
        {
            System.Text.StringBuilder sCuanTemp = new System.Text.StringBuilder(512);
            // iLenSText is the count of characters the API actually wrote, not the builder's
            // capacity.
            int iLenSText = GetPrivateProfileStringW(section, key, def, sCuanTemp, size, filePath);
            // The text goes through UTF-16 bytes so that only the first iLenSText characters, at
            // two bytes each, are decoded. For example, a stored value of five characters returns
            // 5, and bytes 0 to 9 become the result.
            Byte[] mybyte = System.Text.Encoding.Unicode.GetBytes(sCuanTemp.ToString());
            string ss = " ";
            ss = System.Text.Encoding.Unicode.GetString(mybyte, 0, iLenSText * 2);
            sCuanTemp.Remove(0, sCuanTemp.Length);
            return ss;
        }

        #endregion

        #region 初始化
        /// <summary>
        /// 初始化窗体及各控件的语言
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="strSection"></param>
        /// <param name="strFilePath"></param>
        public static void uiReadLangFromIni(object obj, string strSection, string strFilePath, System.Drawing.Font font)
        {
            // strKey stays null and only fills a parameter slot, because each uiRead helper builds
            // its own key from the control's Name. Every direct control of one owner shares the
            // section strSection. For example, a Button named btnOk on the main form reads key
            // Text_btnOk from section MainForm.
            string strKey = null;
            // Reads both public and non-public instance fields, which are the fields the Windows
            // Forms designer creates. Controls held only in a Controls collection, with no field,
            // are not reached. A product form (ProductForms.cs) adds nothing to MainForm, whose
            // designer fields are private to MainForm, so MainForm's fields are read.
            FieldInfo[] fieldInfo = (obj is MainForm ? typeof(MainForm) : obj.GetType()).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

            // Fields are matched by the simple name of their declared type, not by runtime type or
            // namespace. A field declared as a subclass of Label matches no branch, and fields of
            // unlisted types are skipped entirely.
            for (int i = 0; i < fieldInfo.Length; i++)
            {
                if (fieldInfo[i].FieldType.Name == "Label")
                {
                    // The field value is dereferenced without a null check, so every listed field
                    // must already hold an object when this runs.
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    // Text is replaced before the font is set. The two steps are independent, and
                    // a null font leaves each control's current font in place.
                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "Button")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "ComboBox")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "GroupBox")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "RadioButton")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "TabPage")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "CheckBox")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "TabControl")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "Panel")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "RadioButtonEx")
                {
                    // The Ex types are cast to Control, so they must derive from it, and they are
                    // handled exactly like the standard controls above.
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "GroupBoxEx")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "ComboBoxEx")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                //userControl;  
                else if (fieldInfo[i].FieldType.Name == "TipButton")
                {
                    // A TipButton is passed where an oComponent.oButton is expected. That helper
                    // looks up a ToolTipText_<name> key and puts the result into Text.
                    oComponent.TipButton tobtn = (oComponent.TipButton)(fieldInfo[i].GetValue(obj));

                    uiReadoBtLangFromIni(strSection, strKey, tobtn, strFilePath);
                    if (font != null)
                    {
                        tobtn.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "ToolStripMenuItem")
                {
                    // Menu items and split buttons are ToolStripItems, not Controls, so they go to
                    // helpers that translate both Text and ToolTipText.
                    ToolStripMenuItem tmenu = (ToolStripMenuItem)(fieldInfo[i].GetValue(obj));

                    uiReadTsmMenuLangFromIni(strSection, strKey, tmenu, strFilePath);
                    if (font != null)
                    {
                        tmenu.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "ToolStripSplitButton")
                {
                    ToolStripSplitButton tsbtn = (ToolStripSplitButton)(fieldInfo[i].GetValue(obj));

                    uiReadTsButtonLangFromIni(strSection, strKey, tsbtn, strFilePath);
                    if (font != null)
                    {
                        tsbtn.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "BtNextPictrue")
                {
                    // Composite controls are not translated themselves. Their own fields are read
                    // one level down, with the control's Name as section and LangFilePath rather
                    // than strFilePath as the file. For example, a control named export1 makes its
                    // labels read Text_<label name> from section export1.
                    oTool.BtNextPictrue btnext = (oTool.BtNextPictrue)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(btnext, btnext.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "ExportTool")
                {
                    oTool.ExportTool export = (oTool.ExportTool)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(export, export.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "BtPrePictrue")
                {
                    oTool.BtPrePictrue btPre = (oTool.BtPrePictrue)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(btPre, btPre.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "TabMacpic")
                {
                    oTool.TabMacpic tabMacpic = (oTool.TabMacpic)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(tabMacpic, tabMacpic.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "btVideoRotate")
                {
                    oTool.btVideoRotate btVideoRotate = (oTool.btVideoRotate)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(btVideoRotate, btVideoRotate.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "VideoParam")
                {
                    oTool.VideoParam VideoParam = (oTool.VideoParam)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(VideoParam, VideoParam.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "VideoAdj")
                {
                    oTool.VideoAdj VideoAdj = (oTool.VideoAdj)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(VideoAdj, VideoAdj.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "VideoTool")
                {
                    oTool.VideoTool VideoTool = (oTool.VideoTool)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(VideoTool, VideoTool.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "TheLowerToolbar")
                {
                    oTool.TheLowerToolbar TheLowerToolbar = (oTool.TheLowerToolbar)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(TheLowerToolbar, TheLowerToolbar.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "drawTool")
                {
                    oTool.drawTool drawTool = (oTool.drawTool)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(drawTool, drawTool.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "measure")
                {
                    oTool.measure measure = (oTool.measure)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(measure, measure.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "Function")
                {
                    oTool.Function Function = (oTool.Function)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(Function, Function.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "SpecialEffects")
                {
                    oTool.SpecialEffects SpecialEffects = (oTool.SpecialEffects)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(SpecialEffects, SpecialEffects.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "toolsbar")
                {
                    oTool.toolsbar toolsbar = (oTool.toolsbar)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(toolsbar, toolsbar.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "toolEarse")
                {
                    oTool.toolEarse toolEarse = (oTool.toolEarse)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(toolEarse, toolEarse.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "drawsetting")
                {
                    oTool.drawsetting drawsetting = (oTool.drawsetting)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(drawsetting, drawsetting.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "InsertFontPic")
                {
                    oTool.InsertFontPic InsertFontPic = (oTool.InsertFontPic)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(InsertFontPic, InsertFontPic.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "ObjectTool")
                {
                    // These types are nested under oTool.TheUpperToolbar, but only the simple
                    // name, such as ObjectTool, is compared.
                    oTool.TheUpperToolbar.ObjectTool ObjectTool = (oTool.TheUpperToolbar.ObjectTool)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(ObjectTool, ObjectTool.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "VideoToolEdit")
                {
                    oTool.TheUpperToolbar.VideoToolEdit VideoToolEdit = (oTool.TheUpperToolbar.VideoToolEdit)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(VideoToolEdit, VideoToolEdit.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "ToolEdit")
                {
                    oTool.TheUpperToolbar.ToolEdit ToolEdit = (oTool.TheUpperToolbar.ToolEdit)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(ToolEdit, ToolEdit.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "ListThumbnail")
                {
                    oTool.TheUpperToolbar.ListThumbnail ListThumbnail = (oTool.TheUpperToolbar.ListThumbnail)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(ListThumbnail, ListThumbnail.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "MarkingTools")
                {
                    oTool.MarkingTools markTool = (oTool.MarkingTools)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(markTool, markTool.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "CrossRulesetting")
                {
                    oTool.CrossRulesetting crossRuler = (oTool.CrossRulesetting)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(crossRuler, crossRuler.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "docVideoParam")
                {
                    oTool.VideoParam docVideoParam = (oTool.VideoParam)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(docVideoParam, docVideoParam.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "ClipSizeAdj")
                {
                    oTool.ClipSizeAdj ClipSizeAdj = (oTool.ClipSizeAdj)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(ClipSizeAdj, ClipSizeAdj.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "DocVideoTool")
                {
                    oTool.DocVideoTool DocVideoTool = (oTool.DocVideoTool)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(DocVideoTool, DocVideoTool.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "DoctheLowerToolbar")
                {
                    oTool.DoctheLowerToolbar DoctheLowerTool = (oTool.DoctheLowerToolbar)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(DoctheLowerTool, DoctheLowerTool.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "DocmarkingTools")
                {
                    oTool.MarkingTools docmarkTool = (oTool.MarkingTools)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(docmarkTool, docmarkTool.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "DoccrossRulesetting")
                {
                    oTool.CrossRulesetting doccrossRuler = (oTool.CrossRulesetting)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(doccrossRuler, doccrossRuler.Name, Veltetec.oLang.LangFilePath, font);
                }
            }
        }

        /// <summary>
        /// This is the second level of the walk. It uses the same dispatch by declared type name as
        /// uiReadLangFromIni, over the fields of obj's own type. At this level menu items and split
        /// buttons get only the font, TipButton gets text but no font, and a smaller set of
        /// composite controls is descended into through uiReadLangUserCon2layer.
        /// </summary>
        public static void uiReadLangUserCon1layer(object obj, string strSection, string strFilePath, System.Drawing.Font font)
        {
            string strKey = null;
            // There is no MainForm special case here. obj.GetType() is the control's runtime
            // class, and GetFields with these flags omits private fields declared in its base
            // classes, so designer fields of a base class are not reached.
            FieldInfo[] fieldInfo = obj.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

            for (int i = 0; i < fieldInfo.Length; i++)
            {
                if (fieldInfo[i].FieldType.Name == "Label")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "Button")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "ComboBox")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "GroupBox")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "RadioButton")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "TabPage")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "CheckBox")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "TabControl")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "Panel")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "RadioButtonEx")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "GroupBoxEx")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "ComboBoxEx")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                //userControl;  
                else if (fieldInfo[i].FieldType.Name == "TipButton")
                {
                    // No font is applied to TipButton at this level, unlike the top level.
                    oComponent.TipButton tobtn = (oComponent.TipButton)(fieldInfo[i].GetValue(obj));

                    uiReadoBtLangFromIni(strSection, strKey, tobtn, strFilePath);
                }
                else if (fieldInfo[i].FieldType.Name == "ToolStripMenuItem")
                {
                    // At this level menu items and split buttons are restyled only, and their Text
                    // and ToolTipText are left unchanged.
                    ToolStripMenuItem tmenu = (ToolStripMenuItem)(fieldInfo[i].GetValue(obj));

                    if (font != null)
                    {
                        tmenu.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "ToolStripSplitButton")
                {
                    ToolStripSplitButton tsbtn = (ToolStripSplitButton)(fieldInfo[i].GetValue(obj));

                    if (font != null)
                    {
                        tsbtn.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "Flip")
                {
                    // Each of these controls goes one level deeper with its own Name as section.
                    // That level has no composite branches, so the walk stops there.
                    oTool.Flip Flip = (oTool.Flip)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon2layer(Flip, Flip.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "VideoTeRotate")
                {
                    oTool.VideoTeRotate VideoTeRotate = (oTool.VideoTeRotate)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon2layer(VideoTeRotate, VideoTeRotate.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "FitMirror")
                {
                    oTool.FitMirror FitMirror = (oTool.FitMirror)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon2layer(FitMirror, FitMirror.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "ZoomControl")
                {
                    oTool.ZoomControl ZoomControl = (oTool.ZoomControl)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon2layer(ZoomControl, ZoomControl.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "ScanOcr")
                {
                    oTool.ScanOcr ScanOcr = (oTool.ScanOcr)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon2layer(ScanOcr, ScanOcr.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "record")
                {
                    oTool.record record = (oTool.record)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon2layer(record, record.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "ChangeScreen")
                {
                    oTool.ChangeScreen ChangeScreen = (oTool.ChangeScreen)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon2layer(ChangeScreen, ChangeScreen.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "SplitVideoScreen")
                {
                    oTool.SplitVideoScreen SplitVideoScreen = (oTool.SplitVideoScreen)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon2layer(SplitVideoScreen, SplitVideoScreen.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "SplitDocScreen")
                {
                    oTool.SplitDocScreen SplitDocScreen = (oTool.SplitDocScreen)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon2layer(SplitDocScreen, SplitDocScreen.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "btVideoRotate")
                {
                    // This branch re-enters this same second-level method, not the third, with the
                    // nested control's Name as the section.
                    oTool.btVideoRotate btVideoRotate = (oTool.btVideoRotate)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon1layer(btVideoRotate, btVideoRotate.Name, Veltetec.oLang.LangFilePath, font);
                }
                else if (fieldInfo[i].FieldType.Name == "markingTools")
                {
                    oTool.MarkingTools MarkingTools = (oTool.MarkingTools)(fieldInfo[i].GetValue(obj));

                    uiReadLangUserCon2layer(MarkingTools, MarkingTools.Name, Veltetec.oLang.LangFilePath, font);
                }
            }
        }

        /// <summary>
        /// This is the third and last level. It handles only the nine standard control type names,
        /// TipButton and the two ToolStrip types. The Ex types and all composite controls are
        /// ignored here.
        /// </summary>
        public static void uiReadLangUserCon2layer(object obj, string strSection, string strFilePath, System.Drawing.Font font)
        {
            string strKey = null;
            FieldInfo[] fieldInfo = obj.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

            for (int i = 0; i < fieldInfo.Length; i++)
            {
                // Text and font handling for the standard controls is the same as at the two upper
                // levels.
                if (fieldInfo[i].FieldType.Name == "Label")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "Button")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "ComboBox")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "GroupBox")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "RadioButton")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "TabPage")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "CheckBox")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "TabControl")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "Panel")
                {
                    Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                    uiReadCtlLangFromIni(strSection, strKey, ctl, strFilePath);
                    if (font != null)
                    {
                        ctl.Font = font;
                    }
                }
                //userControl;  
                else if (fieldInfo[i].FieldType.Name == "TipButton")
                {
                    oComponent.TipButton tobtn = (oComponent.TipButton)(fieldInfo[i].GetValue(obj));

                    uiReadoBtLangFromIni(strSection, strKey, tobtn, strFilePath);
                }
                else if (fieldInfo[i].FieldType.Name == "ToolStripMenuItem")
                {
                    ToolStripMenuItem tmenu = (ToolStripMenuItem)(fieldInfo[i].GetValue(obj));

                    if (font != null)
                    {
                        tmenu.Font = font;
                    }
                }
                else if (fieldInfo[i].FieldType.Name == "ToolStripSplitButton")
                {
                    ToolStripSplitButton tsbtn = (ToolStripSplitButton)(fieldInfo[i].GetValue(obj));

                    if (font != null)
                    {
                        tsbtn.Font = font;
                    }
                }
            }
        }

        /// <summary>
        /// 从文件中读取控件语言
        /// </summary>
        /// <param name="strSection"></param>
        /// <param name="strKey"></param>
        /// <param name="ctl"></param>
        /// <param name="strFilePath"></param>
        private static void uiReadCtlLangFromIni(string strSection, string strKey, Control ctl, string strFilePath)
        {
            // Only controls that already show text are translated, so a control whose text is
            // empty stays empty even when the file has a key for it. A missing or empty value
            // leaves the current text, so the designer text serves as the fallback.
            if (!string.IsNullOrEmpty(ctl.Text))
            {
                // The s format specifier has no effect on a string argument, so the key is simply
                // Text_ followed by the Name.
                strKey = string.Format("Text_{0:s}", ctl.Name);              
                string strVal = "";
                strVal = oLang.GetPrivateProfileString(strSection, strKey, "", 512, strFilePath);
                if (!string.IsNullOrEmpty(strVal))
                    ctl.Text = strVal;
            }
        }

        private static void uiReadoBtLangFromIni(string strSection, string strKey, oComponent.oButton obt, string strFilePath)
        {
            // The key read here is ToolTipText_<name>, but the value replaces Text.
            // uiWriteoBtLangToIni writes that same key from Text, so the pair round-trips.
            if (!string.IsNullOrEmpty(obt.Text))
            {
                strKey = string.Format("ToolTipText_{0:s}", obt.Name);          
                string strVal = "";
                strVal = oLang.GetPrivateProfileString(strSection, strKey, "", 512, strFilePath);
                if (!string.IsNullOrEmpty(strVal))
                    obt.Text = strVal;
            }
        }

        private static void uiReadTsmMenuLangFromIni(string strSection, string strKey, ToolStripMenuItem tsm, string strFilePath)
        {
            string strVal;
            // Text and ToolTipText are looked up independently, under Text_<name> and
            // ToolTipText_<name>. Each is skipped when its current value is empty, so an item
            // without a tooltip never receives one.
            if (!string.IsNullOrEmpty(tsm.Text))
            {
                strKey = string.Format("Text_{0:s}", tsm.Name);                            
                strVal = "";
                strVal = oLang.GetPrivateProfileString(strSection, strKey, "", 512, strFilePath);
                if (!string.IsNullOrEmpty(strVal))
                    tsm.Text = strVal;
            }
            if (!string.IsNullOrEmpty(tsm.ToolTipText))
            {
                strKey = string.Format("ToolTipText_{0:s}", tsm.Name);                 
                strVal = "";
                strVal = oLang.GetPrivateProfileString(strSection, strKey, "", 512, strFilePath);
                if (!string.IsNullOrEmpty(strVal))
                    tsm.ToolTipText = strVal;
            }


        }
        private static void uiReadTsButtonLangFromIni(string strSection, string strKey, ToolStripSplitButton tsb, string strFilePath)
        {
            string strVal;
            // This uses the same two-key scheme as the menu helper, applied to a split button.
            if (!string.IsNullOrEmpty(tsb.Text))
            {
                strKey = string.Format("Text_{0:s}", tsb.Name);               
                strVal = "";
                strVal = oLang.GetPrivateProfileString(strSection, strKey, "", 512, strFilePath);
                if (!string.IsNullOrEmpty(strVal))
                    tsb.Text = strVal;
            }
            if (!string.IsNullOrEmpty(tsb.ToolTipText))
            {
                strKey = string.Format("ToolTipText_{0:s}", tsb.Name);                 
                strVal = "";
                strVal = oLang.GetPrivateProfileString(strSection, strKey, "", 512, strFilePath);
                if (!string.IsNullOrEmpty(strVal))
                    tsb.ToolTipText = strVal;
            }
        }
        #endregion

        public static void uiWriteLangToIni(object obj, string strSection, string strFilePath)
        {
            // This is the inverse of the read walk, producing INI entries from the texts currently
            // shown. Each key written here is one the read helpers look up. Only Button, GroupBox,
            // RadioButton, Label, CheckBox, oButton and ToolStripMenuItem fields are written, so
            // entries for the other types read above are not produced here.
            string strKey = null;
            StringBuilder sb = new StringBuilder(100);          
            string strVal = null;

            // Only non-public instance fields of obj's runtime type are listed, with no MainForm
            // special case. Public control fields are not written, although the reader does read
            // them.
            FieldInfo[] fieldInfo = obj.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
            for (int i = 0; i < fieldInfo.Length; i++)
            {
                // strKey and strVal are passed as null placeholders, and the helpers assign their
                // own values.
                switch (fieldInfo[i].FieldType.Name)
                {
                    case "Button":
                    case "GroupBox":
                    case "RadioButton":
                    case "Label":
                    case "CheckBox":
                        {
                            Control ctl = (Control)(fieldInfo[i].GetValue(obj));

                            uiWriteCtlLangToIni(strSection, strKey, strVal, ctl, strFilePath);
                            break;
                        }
                    case "oButton":
                        {
                            oComponent.oButton obt = (oComponent.oButton)(fieldInfo[i].GetValue(obj));

                            uiWriteoBtLangToIni(strSection, strKey, strVal, obt, strFilePath);
                            break;
                        }
                    case "ToolStripMenuItem":
                        {
                            ToolStripMenuItem tsm = (ToolStripMenuItem)(fieldInfo[i].GetValue(obj));

                            uiWriteTsmMenuLangToIni(strSection, strKey, strVal, tsm, strFilePath);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// 将控件语言写入文件
        /// </summary>
        /// <param name="strSection"></param>
        /// <param name="strKey"></param>
        /// <param name="ctl"></param>
        /// <param name="strFilePath"></param>
        private static void uiWriteCtlLangToIni(string strSection, string strKey, string strVal, Control ctl, string strFilePath)
        {
            // Keys written here are exactly those uiReadCtlLangFromIni reads. For example, a
            // Button named btnOk showing OK produces Text_btnOk=OK in the given section. Empty
            // texts are not written, matching the reader, which never translates empty texts.
            if (!string.IsNullOrEmpty(ctl.Text))
            {
                strKey = string.Format("Text_{0:s}", ctl.Name);
                strVal = ctl.Text;
                oLang.WritePrivateProfileString(strSection, strKey, strVal, strFilePath);
            }
        }

        private static void uiWriteoBtLangToIni(string strSection, string strKey, string strVal, oComponent.oButton obt, string strFilePath)
        {
            // Text is written under a ToolTipText_ key, which is the form uiReadoBtLangFromIni
            // reads back into Text.
            if (!string.IsNullOrEmpty(obt.Text))
            {
                strKey = string.Format("ToolTipText_{0:s}", obt.Name);                 
                strVal = obt.Text;
                oLang.WritePrivateProfileString(strSection, strKey, strVal, strFilePath);
            }
        }

        private static void uiWriteTsmMenuLangToIni(string strSection, string strKey, string strVal, ToolStripMenuItem tsm, string strFilePath)
        {
            // This writes the two keys uiReadTsmMenuLangFromIni reads. Either key is omitted when
            // its value is empty.
            if (!string.IsNullOrEmpty(tsm.Text))
            {
                strKey = string.Format("Text_{0:s}", tsm.Name);                    
                strVal = tsm.Text;
                oLang.WritePrivateProfileString(strSection, strKey, strVal, strFilePath);
            }

            if (!string.IsNullOrEmpty(tsm.ToolTipText))
            {
                strKey = string.Format("ToolTipText_{0:s}", tsm.Name);              
                strVal = tsm.ToolTipText;
                oLang.WritePrivateProfileString(strSection, strKey, strVal, strFilePath);
            }
        }

        #region 主界面语言

        public static string oInitUserControlLang(string strFileDir, string strFileName, Control UserControl, System.Drawing.Font font)
        {
            // Without a file name, the name comes from the current culture's LCID in four
            // lower-case hex digits. For example, LCID 2052 gives 0x0804.ini, and LCID 1033 gives
            // 0x0409.ini.
            if (strFileName == null)
            {
                LangFilePath = Path.Combine(strFileDir, string.Format("0x{0:x4}.ini", System.Globalization.CultureInfo.CurrentCulture.LCID));
            }
            else
            {
                LangFilePath = Path.Combine(strFileDir, strFileName);
            }

            // Existence is checked on the trimmed path, but the untrimmed path is what gets
            // stored. A missing file falls back to 0x0409.ini in the same folder, which is not
            // checked. If that file is missing too, every lookup returns the empty default and all
            // texts stay as designed.
            if (!System.IO.File.Exists(LangFilePath.Trim()))
            {
                LangFilePath = Path.Combine(strFileDir, "0x0409.ini");
            }
            // The user control's Name serves as the section, and its fields are read from its
            // runtime type.
            uiReadLangFromIni(UserControl, UserControl.Name, LangFilePath, font);

            // Only the file name is returned, for example 0x0409.ini after a fallback, so a
            // fallback shows in the result.
            return Path.GetFileName(LangFilePath);
        }

        public static string UserControlLang(string strFileDir, string strFileName, Control UserControl, Control UserControl1, Control UserControl2, Control UserControl3, Control UserControl4, System.Drawing.Font font)
        {
            // File resolution here is the same as in oInitUserControlLang. After it, five controls
            // are localized against the one file, each with its own Name as section, so all five
            // must be non-null.
            if (strFileName == null)
            {
                LangFilePath = Path.Combine(strFileDir, string.Format("0x{0:x4}.ini", System.Globalization.CultureInfo.CurrentCulture.LCID));
            }
            else
            {
                LangFilePath = Path.Combine(strFileDir, strFileName);
            }

            if (!System.IO.File.Exists(LangFilePath.Trim()))
            {
                LangFilePath = Path.Combine(strFileDir, "0x0409.ini");
            }
            uiReadLangFromIni(UserControl, UserControl.Name, LangFilePath, font);
            uiReadLangFromIni(UserControl1, UserControl1.Name, LangFilePath, font);
            uiReadLangFromIni(UserControl2, UserControl2.Name, LangFilePath, font);
            uiReadLangFromIni(UserControl3, UserControl3.Name, LangFilePath, font);
            uiReadLangFromIni(UserControl4, UserControl4.Name, LangFilePath, font);
            return Path.GetFileName(LangFilePath);
        }

        public static string oInitUILang(string strFileDir, string strFileName, Form mainFrom, System.Drawing.Font font)
        {
            // This is the main-form entry point, and it resolves the file the same way as the
            // user-control variants.
            if (strFileName == null)
            {
                LangFilePath = Path.Combine(strFileDir, string.Format("0x{0:x4}.ini", System.Globalization.CultureInfo.CurrentCulture.LCID));
            }
            else
            {
                LangFilePath = Path.Combine(strFileDir, strFileName);

            }

            if (!System.IO.File.Exists(LangFilePath.Trim()))
            {
                LangFilePath = Path.Combine(strFileDir, "0x0409.ini");
            }


            // The form's Name is overwritten before the walk, so the section is always MainForm
            // whatever the form was named. The rename stays on the form afterwards.
            mainFrom.Name = "MainForm";
            uiReadLangFromIni(mainFrom, mainFrom.Name, LangFilePath, font);
            return Path.GetFileName(LangFilePath); //返回语言名字
        }
        #endregion //end oInitUILang

        #region ini文件
        /// <summary>
        /// 读取ini格式的文件
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <returns></returns>
        public static string oReadLangFromIni(string Section, string Key)
        {
            // Looks up a single string in the file chosen by the last entry-point call. It returns
            // an empty string when that file or the key is missing, and LangFilePath must already
            // be set.
            string strVal = "";
            if (System.IO.File.Exists(LangFilePath.Trim()))
            {
                strVal = oLang.GetPrivateProfileString(Section, Key, "", 512, LangFilePath);
            }
            return strVal;
        }
        /// <summary>
        /// 读取ini格式的文件
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <returns></returns>
        public static string oReadStringFromIni(string Section, string Key, string FilePath)
        {
            // Reads one value from any INI file given by path, independent of LangFilePath. An
            // empty result means a missing file or key.
            string strVal = "";
            // The settings root (C:\Users\Public\Documents) is a relative path under Mono, whose
            // File.Exists misses a relative name written with '\'; its full path is found.
            if (System.IO.File.Exists(Path.GetFullPath(FilePath.Trim())))
            {
                // The API receives FilePath unchanged, not the full path that was checked above.
                strVal = oLang.GetPrivateProfileString(Section, Key, "", 512, FilePath);
            }
            return strVal;
        }
        #endregion
    }
}
