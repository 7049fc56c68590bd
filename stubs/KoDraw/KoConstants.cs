// Stands in for the KoDraw control: the enums and constant holders the program passes to it.
// They sit in the global namespace because the calling files name them without any import.
// Values seen in the program's own numeric calls are kept (view mode 6, editor mode 4, text
// entity 9, image entity 70, stamp 11, layer up/down 2/3, font parameter 6, angle unit 6);
// the others are this stand-in's own numbers, chosen not to collide with those.

public static class KoDrawWnd
{
    public enum eFunctionMode { eFunctionModeDraw = 0, eFunctionModeView = 6 }

    public enum eEntityType
    {
        eDrawText = 9, eDrawImg = 70,
        eDrawGraySample = 101, eDrawColorSample, eDrawColorFadeView, eDrawAEAG, eDrawBrightness, eDrawRGB,
        eDrawAWB, eDrawAF, eDrawFindEdge, eDrawMedian, eDrawFrame, eDrawTexture, eDrawSharpness,
        eDrawDistance, eDrawLine, eDrawEllipse, eDrawRectangle, eDrawRectangleArea, eDrawCurve
    }

    public enum eParamType
    {
        eParamTypeFont = 6, eParamTypeZoomResolution = 90, eParamTypeFontColor, eParamTypeFilePlayerFont, eParamTypeEditFont
    }

    public enum eTool
    {
        eToolConfig = 0, eToolPin = 1, eToolGrid = 2, eToolSimpleColorMatrix = 3, eToolCircle = 14,
        eToolRectangle = 16, eToolRetry = 17, eToolAngle = 18,
        eToolScreenShots1 = 20, eToolScreenShots2, eToolScreenShots3, eToolScreenShots4
    }

    public enum eWorkingMode { eEditor = 4 }

    public enum eMouseState { eMouseAdd = 0 }
}

public enum eToolType { eToolRecorder = 19 }

public enum EDrawArgument
{
    argSetForeColor = 100, argSetBackColor, argSetPenColor, argSetTextColor, argSetCalcFontColor, argSetAlpha,
    argSetLineType, argSetLineWidth, argSetCalcLineType, argSetCalcLineWidth, argSetFont, argSetShowCrossSize,
    argSetZoomMax, argSetColor3dCorrectTop, argSetColor3dCorrectLeft, argSetColor3dCorrectDefault,
    argSetColor3dCorrectRight, argSetColor3dCorrectBottom
}

public enum EDrawFunction { fuAutoFitLine = 0, fuSelect = 1, fuArrow = 1 }

// Compared with the int that KoGetWorkingMode returns, so it holds int constants, not an enum.
public static class EDrawMode
{
    public const int mdVideoMeasure = 4;
}

// Entity parameter kinds; the same numbers are used by ENUM and EUpdateOption below, so a value
// set under one name is read back under the other.
public enum ProrertyKind
{
    LINECOLOR = 1, LINECOLORALPHA = 2, LINEWIDTH = 3, LINESTYLE = 4, TEXTFONTHANDLE = 6,
    CALIBRATIONLINECOLOR = 1, CHILDLINEWIDTH = 3, CALIBRATIONTEXTCOLOR = 7, CALIBRATIONFONTSIZE = 8
}

public static class ENUM
{
    public enum ENTITYPARAM
    {
        ENTITYPARAM_LINECOLOR = 1, ENTITYPARAM_LINEALPHA = 2, ENTITYPARAM_LINEWIDTH = 3,
        ENTITYPARAM_LINESTYLE = 4, ENTITYPARAM_LOGFONT = 6
    }

    public enum CALCULATORPARAMS
    {
        CALCULATOR_LINEPARAM_LineColor = 1, CALCULATOR_LINEPARAM_LineWidthType = 3,
        CALCULATOR_LINEPARAM_FontColor = 7, CALCULATOR_FONTPARAM_FontSize = 8
    }
}

public enum EUpdateOption { upSelEntityPenColor = 1, upSelEntityCalcFontColor = 7 }

public static class Global
{
    public enum PropertyType { InsertText = 6 }
}

// KoEntityOperate codes.
public enum OPERATE { opUpLayer = 2, opDownLayer = 3, opFront = 100, opBack = 101 }

public enum KoEntity { KN_CUT = 102, KN_COPY = 103, KN_DELETE = 105, KN_SELECT_ALL = 106, KN_CLEAR = 107 }

public enum KD_OPR_ENTYBT { OB_CUT = 102, OB_COPY = 103, OB_PASTE = 104 }

public enum OCOMPARE { FALSE = 0, TRUE = 1 }

public enum MOUSE_STATE { STATE_DRAW = 0, STATE_SELECT = 1 }

// KoSetFunctionMode codes: 0 draws the current entity type, 1 selects, 5 erases, 6 views.
public enum KoFunctionMode { KS_DRAW_MODE_SELECT = 1, KS_DRAW_STOP = 6 }

public enum KoFuntionMode { KOFC_OBJECT = 1 }

public enum KO_FUNCTION_MODE { KO_FUNCTION_ENTITY = 0, KO_FUNCTION_TEXT = 100 }

public enum KD_OPR_FUNCTION { FUNC_CREATE = 0, FUNC_SELECT = 1 }

public enum KO_ENTITY_TYPE
{
    KO_TEXT = 9, KO_IMAGE = 70,
    KO_LINE = 120, KO_RECT, KO_ELLIPSE, KO_FREEHAND, KO_COLORARROW, KO_POLYGON, KO_POLYLINE,
    KO_REVISION_CW, KO_REVISION_CCW, KO_SYMBOL_PARTIALE, KO_SYMBOL_INSPECTION, KO_SYMBOL_PARTMARK,
    KO_SYMBOL_NAVIGATION_START, KO_SYMBOL_CTRLPOINT, KO_SYMBOL_BULLET, KO_SYMBOL_CLEAN,
    KO_SYMBOL_HIGH_LINK, KO_SYMBOL_REWORK
}

public enum KD_ENTY_TYPE { ET_STAMP = 11 }

// KoSaveFile formats; 0 (and any other code) takes the format from the file extension.
public enum KO_SAVE_FORMAT { KO_SF_TIFF = 3 }

public enum KD_OPR_PARAM { KD_PARAM_DOC_TYPE = 110, KD_PARAM_PAGE_PUBLIC = 111 }

public enum KoPic { KP_CACHE_SIZE = 112 }

public enum koParamID { KP_RULER_UNIT = 113 }

public enum koUnits { KU_PIX = 6 }

public enum koZoomMode { KZM_ZOOM = 0 }

public enum EffectApplyType { EffectApplyType_Preview = 0 }

// Passed to the program's MsgFromIni2(int) as they are, so these are int constants.
public static class DisplayEnum
{
    public const int KOAX_DGLIB_MSG_226_TYPE_UNUSUAL = 226;
    public const int KOAX_DGLIB_MSG_236_MEASURE_UNUSUAL = 236;
    public const int KOAX_DGLIB_MSG_238_SELECT_MEASURE = 238;
    public const int KOAX_DGLIB_MSG_242_UNIT_IS_NOT_SUPPORT = 242;
    public const int KOAX_FILE_TYPE_JPG = 2;
    // Unit code of angle lines in the demarcate text.
    public const int ANGLEREAD = 6;
}
