// Stand-in for the camera-property object of the outside DirectShow USB camera library
// (the type of oUvc.Pan, Gain, Exposure, ...): it keeps the values set on it.
namespace Veltetec
{
    /// <summary>
    /// A property value. Callers assign it int, uint and SettingMode values and read it as int,
    /// so it converts implicitly from all three and to int.
    /// </summary>
    public struct UvcValue
    {
        readonly int value;
        UvcValue(int v) { value = v; }
        public static implicit operator UvcValue(int v) { return new UvcValue(v); }
        public static implicit operator UvcValue(uint v) { return new UvcValue(unchecked((int)v)); }
        public static implicit operator UvcValue(SettingMode m) { return new UvcValue((int)m); }
        public static implicit operator int(UvcValue v) { return v.value; }
        public override string ToString() { return value.ToString(); }
    }

    /// <summary>One camera or video-proc-amp property: range, default, support and the current value and flag.</summary>
    public class UvcProperty
    {
        internal UvcProperty(int support, int min, int max, int def, int flag)
        {
            Support = support; Min = min; Max = max; DefalutVal = def; Val = def; Flag = flag;
        }
        public UvcValue Val { get; set; }
        /// <summary>1 = automatic, 2 = manual.</summary>
        public UvcValue Flag { get; set; }
        public int Min { get; set; }
        public int Max { get; set; }
        public int DefalutVal { get; private set; }
        /// <summary>1 (SupportStatus.Support) when the device has this property.</summary>
        public int Support { get; private set; }
    }
}
