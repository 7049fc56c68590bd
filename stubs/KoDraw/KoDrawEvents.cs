// Stands in for the KoDraw control: the event argument classes and handler delegates of its
// ActiveX wrapper, with the public fields the program reads and writes.
namespace AxKoDrawLib
{
    public delegate void _DKoDrawEvents_OnAddCalcEntityEventHandler(object sender, _DKoDrawEvents_OnAddCalcEntityEvent e);
    public delegate void _DKoDrawEvents_OnCalcEntityChangedEventHandler(object sender, _DKoDrawEvents_OnCalcEntityChangedEvent e);
    public delegate void _DKoDrawEvents_OnCalcResultEventHandler(object sender, _DKoDrawEvents_OnCalcResultEvent e);
    public delegate void _DKoDrawEvents_OnCreateDemarcateEventHandler(object sender, _DKoDrawEvents_OnCreateDemarcateEvent e);
    public delegate void _DKoDrawEvents_OnDemarcateChangedEventHandler(object sender, _DKoDrawEvents_OnDemarcateChangedEvent e);
    public delegate void _DKoDrawEvents_OnRButtonUPEventHandler(object sender, _DKoDrawEvents_OnRButtonUPEvent e);
    public delegate void _DKoDrawEvents_OnShowTextEditEventHandler(object sender, _DKoDrawEvents_OnShowTextEditEvent e);
    public delegate void _DKoDrawEvents_OnZoomChangedEventHandler(object sender, _DKoDrawEvents_OnZoomChangedEvent e);
    public delegate void _DKoDrawEvents_OnCursorPosChangedEventHandler(object sender, _DKoDrawEvents_OnCursorPosChangedEvent e);
    public delegate void _DKoDrawEvents_OnLButtonDownEventHandler(object sender, _DKoDrawEvents_OnLButtonDownEvent e);

    /// <summary>Content lines: "entity", "id=N", "type=T", "index=K", then value rows.</summary>
    public class _DKoDrawEvents_OnAddCalcEntityEvent { public string sContent; }

    /// <summary>nCalcIndex is the 1-based "index=" of the measurement; nChangeType 0 means deleted.</summary>
    public class _DKoDrawEvents_OnCalcEntityChangedEvent { public int nCalcIndex; public int nChangeType; }

    public class _DKoDrawEvents_OnCalcResultEvent { public int type; public int result; }

    public class _DKoDrawEvents_OnCreateDemarcateEvent { public int screen_length; }

    public class _DKoDrawEvents_OnDemarcateChangedEvent { public int screen_length; }

    public class _DKoDrawEvents_OnRButtonUPEvent { public int entityId; public int entityType; }

    public class _DKoDrawEvents_OnShowTextEditEvent
    {
        public int bShow, bEdit, x, y, editX, editY, textColor, nEntityId;
        public string orgText = "";
    }

    public class _DKoDrawEvents_OnZoomChangedEvent { public int nZoom; }

    public class _DKoDrawEvents_OnCursorPosChangedEvent { public int picX, picY; }

    public class _DKoDrawEvents_OnBeginCaptureEvent { }

    public class _DKoDrawEvents_OnFinishedCaptureEvent { }

    public class _DKoDrawEvents_OnCanvasMovingEvent { }

    public class _DKoDrawEvents_OnLButtonDownEvent { }
}
