/*
 * Gives each product edition its own form type as an empty subclass of MainForm, so every
 * edition's window takes all its fields, layout and behaviour from MainForm and any change there
 * reaches all of them at once.
 */
namespace Veltetec
{
    // 每个产品版本的主窗体。Program.Main 按 Application.ProductName 选一个; 版本之间的差别都在 MainForm
    // 里按产品名处理, 这些类自己不加任何内容。
    public class SelneZoCamForm : MainForm { }
    public class SelneZoScannerForm : MainForm { }
    public class SelneZoScopeForm : MainForm { }
    public class SelneZoZoomForm : MainForm { }
    public class CLScanner : MainForm { }
    public class Micro_CaptureForm : MainForm { }
    public class Micro_ScannerForm : MainForm { }
    /// <summary>
    /// This type name ends in From rather than Form, and any code that names the type must use that
    /// exact spelling.
    /// </summary>
    public class Micro_ScopeFrom : MainForm { }
    public class JCAMForm : MainForm { }
    public class dorreriaForm : MainForm { }
    public class CalvoTraForm : MainForm { }
    public class Valmelin_MicroscopeForm : MainForm { }
    public class Valmelin_Mini_ScanForm : MainForm { }
    public class UCamForm : MainForm { }
    public class ValmelinFilmReaderForm : MainForm { }
    public class GRCamForm : MainForm { }
    public class TPCaptureForm : MainForm { }
    public class EduSkanForm : MainForm { }
    /// <summary>
    /// The leading underscore is needed because a C# identifier cannot begin with a digit; the same
    /// holds for the two classes below.
    /// </summary>
    public class _3RValmelin_Microscope03UForm : MainForm { }
    public class _3RValmelin__Microscope03WForm : MainForm { }
    /// <summary>
    /// The doubled underscores are part of the identifier, so references must repeat them exactly.
    /// </summary>
    public class _3R__Valmelin__SSDT_MicroscopeForm : MainForm { }
    public class TalmeLixForm : MainForm { }
    public class GXCAMForm : MainForm { }
    public class ValmelinWiFiMicroscopeForm : MainForm { }
    public class MicroZoomForm : MainForm { }
    public class FenroZoForm : MainForm { }
    public class OasisForm : MainForm { }
    public class CL_CaptureForm : MainForm { }
    public class CYDEVIO_CAMForm : MainForm { }
    public class GXCAPTURE_OForm : MainForm { }
    public class SymerixProForm : MainForm { }
    public class Selvalix_CaptureForm : MainForm { }
    public class ELRILOR_ISM_DM40Form : MainForm { }
    public class ValmelinScopeForm : MainForm { }
    public class D_eyesForm : MainForm { }
    public class GlassQMForm : MainForm { }
    public class TELVITROGuangXueForm : MainForm { }
    public class DECUT_WIFIForm : MainForm { }
}
