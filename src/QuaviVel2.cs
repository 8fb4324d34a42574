namespace QuaviVel
{
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinGrid.ExcelExport;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinTree;
    using System.Collections;
    using System.Data.OleDb;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using VSDComponents;
    using VSDSupport;
    using VsdPosViewport;

    /// <summary>
    /// Kinds of queued 2D drawing commands. Each non-none member pairs with one ViewportGraphic
    /// class below.
    /// </summary>
    public enum GRAPHIC_COMMAND_TYPE
    {
        COMMAND_NONE,
        COMMAND_SEGMENT,
        COMMAND_ELLIPSE,
        COMMAND_ARC,
    }

    /// <summary>
    /// A line from (x1, y1) to (x2, y2) in one color.
    /// </summary>
    public class ViewportGraphicSegment : ViewportGraphicCommand
    {
        public int x1;
        public int y1;
        public int x2;
        public int y2;
        public int color;
    }

    /// <summary>
    /// An ellipse whose bounding box starts at (x1, y1) with width w and height h.
    /// </summary>
    public class ViewportGraphicEllipse : ViewportGraphicCommand
    {
        public int x1;
        public int y1;
        public int w;
        public int h;
        public int color;
    }

    /// <summary>
    /// An arc centred at (x1, y1) with radius ray. It runs from angle start to angle end.
    /// </summary>
    public class ViewportGraphicArc : ViewportGraphicCommand
    {
        public int x1;
        public int y1;
        public int color;
        public float start;
        public float end;
        public float ray;
    }

    public enum TOOL_TYPE
    {
        TOOL_NONE,
        TOOL_SELECTION,
        TOOL_GETMEASURE,
        TOOL_SETSTAGESIZE,
        TOOL_MAKEPOSITIONSINGLE,
        TOOL_MAKEPOSITIONARRAY,
        TOOL_MAKEPOSITIONLINE,
        TOOL_MAKEPOSITIONCIRCLE,
        TOOL_ROTATEPOSITIONS,        
        TOOL_MOVEPOSITIONS,
        TOOL_MOVEBACKGROUND,
        TOOL_RESIZEBACKGROUND,
        TOOL_ROTATECAMERA,
        TOOL_MOVECAMERA,
        TOOL_ZOOMCAMERA,
        TOOL_OBJECTSELECTION,
        TOOL_ROTATEOBJECT,        
        TOOL_MOVEOBJECT,
        TOOL_RESIZEOBJECT,
        TOOL_MODIFYTRANSLATION,
        TOOL_MODIFYINTERNALROTATIONANGLES,
        TOOL_MODIFYEXTERNALROTATIONCENTER,
        TOOL_MODIFYEXTERNALROTATIONAXIS,
        TOOL_MODIFYEXTERNALROTATIONANGLE,
        TOOL_RELINKPOSITIONS,
        TOOL_SCALEPOSITIONS,
        TOOL_PASTE
    }

    /// <summary>
    /// Snapshot of the position layout and stage settings, used to restore a URO_POSITIONS step.
    /// The positions list is kept as it is given, so it must hold entries that later edits will not
    /// change.
    /// </summary>
    public class UndoRedoOperation_Positions : UndoRedoOperation{
        public ArrayList positions;
        public float stageSize;
        public float squareSize;
        public float position_x;
        public float position_y;
        public float position_z;
        public float dimension_x;
        public float dimension_y;
        public float dimension_z;
        public string stageFilename;
        public string skyFilename;
        public string terrainFilename;
        public int tilingU;
        public int tilingV;
        public unsafe UndoRedoOperation_Positions(MiveBex_Fireworks.Positions.Site* site)
        {
            throw new System.NotImplementedException("issue 13");
        }
    }

    /// <summary>
    /// Snapshot of the object list for a URO_OBJECTS step, under the same rule about its list
    /// entries.
    /// </summary>
    public class UndoRedoOperation_Objects : UndoRedoOperation
    {
        public ArrayList objects;
        public unsafe UndoRedoOperation_Objects(MiveBex_Fireworks.Positions.Site* site)
        {
            throw new System.NotImplementedException("issue 13");
        }
    }    
}
