/*
 * Holds the settings records for the editing tools and the cue records for beams and objects, plus
 * the undo and redo machinery. The settings records are plain public fields with defaults set in
 * each constructor, and many numeric inputs are kept as text. Each cue record can copy itself
 * through CloneCue. UndoRedoManager keeps a list of operations and a cursor, and undo or redo
 * swaps the stored operation with the one the caller passes in. The same slot therefore always
 * holds the state to go back to, in either direction. UndoRedoOperation is the base type, whose
 * ApplyToSite does nothing; the positions-and-objects subclass applies its two parts in turn.
 */
using System;
using System.Collections;

namespace QuaviVel
{
    /// <summary>
    /// Settings for making one position; pan and tilt are kept as text and start empty.
    /// </summary>
    public class MakePositionSingleOptions
    {
        public String positionName;
        public bool polygonRelated;
        public bool custom;
        public String pan;
        public String tilt;

        public MakePositionSingleOptions()
        {
            positionName = "";
            pan = "";
            tilt = "";
            polygonRelated = false;
            custom = true;
        }
    }

    /// <summary>
    /// Only flag is whether moving the background also moves the positions; off by default.
    /// </summary>
    public class MoveBackgroundOptions
    {
        public bool movePositionsToo;

        public MoveBackgroundOptions()
        {
            movePositionsToo = false;
        }
    }

    /// <summary>
    /// Resize settings: per-axis flags start on, measures start empty, and the factor is kept as
    /// text.
    /// </summary>
    public class ResizeBackgroundOptions
    {
        public bool manual;
        public bool custom;
        public String resizeFactor;
        public bool resizePositionsToo;
        public bool xResize;
        public bool yResize;
        public bool zResize;

        public String xMeasure;
        public String yMeasure;
        public String zMeasure;


        public ResizeBackgroundOptions()
        {
            resizeFactor = "100";
            manual = false;
            custom = true;
            resizePositionsToo = false;
            xResize = true;
            yResize = true;
            zResize = true;
            xMeasure = "";
            yMeasure = "";
            zMeasure = "";
        }
    }

    /// <summary>
    /// Counts and measures are kept as text; by-count starts selected and by-measure does not.
    /// </summary>
    public class MakePositionArrayOptions
    {
        public String positionFormatString;
        public bool positionsByCount;
        public bool positionsByMeasure;
        public String strideCount;
        public String extrudeCount;
        public String strideMeasure;
        public String extrudeMeasure;
        public bool polygonRelated;
        public bool custom;
        public String pan;
        public String tilt;

        public MakePositionArrayOptions()
        {
            positionFormatString = "xx#00";
            strideCount = "1";
            extrudeCount = "1";
            strideMeasure = "";
            extrudeMeasure = "";
            pan = "";
            tilt = "";
            positionsByCount = true;
            positionsByMeasure = false;
            polygonRelated = false;
            custom = true;
        }
    }

    /// <summary>
    /// Two choice flags, with stride selected by default.
    /// </summary>
    public class GetMeasureOptions
    {
        public bool strideMeasure;
        public bool lazoMeasure;

        public GetMeasureOptions()
        {
            strideMeasure = true;
            lazoMeasure = false;
        }
    }

    /// <summary>
    /// Shape, spacing and origin choices are pairs or triples of bools, defaulting to circle, by
    /// count and direct.
    /// </summary>
    public class MakePositionCircleOptions
    {
        public String positionFormatString;
        public bool circle;
        public bool ellipse;
        public bool arc;
        public bool positionsByCount;
        public bool positionsByMeasure;
        public String count;
        public String measure;
        public bool direct;
        public bool existingPosition;
        public bool polygonRelated;
        public bool custom;
        public bool pointingToCenter;
        public String pan;
        public String tilt;

        public MakePositionCircleOptions()
        {
            positionFormatString = "xx#00";
            count = "1";
            measure = "";
            pan = "";
            tilt = "";
            circle = true;
            ellipse = false;
            arc = false;
            positionsByCount = true;
            positionsByMeasure = false;
            direct = true;
            existingPosition = false;
            polygonRelated = false;
            custom = true;
            pointingToCenter = false;
        }
    }

    /// <summary>
    /// The count starts empty here, unlike the array and circle options, which start at "1".
    /// </summary>
    public class MakePositionLineOptions
    {
        public String positionFormatString;
        public bool simpleLines;
        public bool lazo;
        public bool measured;
        public String count;
        public String measure;
        public bool polygonRelated;
        public bool custom;
        public String pan;
        public String tilt;

        public MakePositionLineOptions()
        {
            positionFormatString = "xx#00";
            count = "";
            measure = "";
            pan = "";
            tilt = "";
            simpleLines = true;
            lazo = false;
            measured = false;
            polygonRelated = false;
            custom = true;
        }
    }

    /// <summary>
    /// Pivot and plane choices as bools; the defaults select themselves, positionbase and the xy
    /// plane.
    /// </summary>
    public class RotatePositionsOptions
    {
        public bool worldOrigin;
        public bool themselves;
        public bool positionbase;
        public bool pivot;
        public bool xyPlane;
        public bool xzPlane;
        public bool yzPlane;

        public RotatePositionsOptions()
        {
            worldOrigin = false;
            themselves = true;
            positionbase = true;
            pivot = false;
            xyPlane = true;
            xzPlane = false;
            yzPlane = false;
        }
    }

    /// <summary>
    /// A single integer, starting at 0.
    /// </summary>
    public class RelinkPositionsOptions
    {
        public int sensibility;

        public RelinkPositionsOptions()
        {
            sensibility = 0;
        }
    }

    /// <summary>
    /// The percentage starts at 0 and the existing-position name starts empty.
    /// </summary>
    public class ResizePositionsOptions
    {
        public int percentage;
        public bool directZoomInPosition;
        public bool directZoomOutPosition;
        public bool existingPosition;
        public String existingPositionName;

        public ResizePositionsOptions()
        {
            existingPositionName = "";
            directZoomInPosition = false;
            directZoomOutPosition = false;
            existingPosition = false;
            percentage = 0;
        }
    }

    /// <summary>
    /// The constructor sets nothing, so columnName is null and rowStart and rowEnd are 0 until a
    /// caller assigns them.
    /// </summary>
    public class Column
    {
        public String columnName;
        public int rowStart;
        public int rowEnd;

        public Column()
        {
        }
    }

    public class SiteDescriptor
    {
        public String siteName;
        public String siteFilename;
        public bool oldProject;
        public bool externalSite;

        public SiteDescriptor()
        {
            siteName = "";
            siteFilename = "";
            oldProject = false;
            externalSite = false;
        }
    }

    /// <summary>
    /// The five modifier flags start false; the values they go with keep the float and int default
    /// of 0.
    /// </summary>
    public class BeamCue
    {
        public bool angleModifier;
        public bool lengthModifier;
        public bool diameterModifier;
        public bool colorModifier;
        public bool brightnessModifier;
        public float pan;
        public float tilt;
        public float side;
        public float length;
        public float startDiameter;
        public float endDiameter;
        public int color;
        public int brightness;

        public BeamCue()
        {
            angleModifier = false;
            lengthModifier = false;
            diameterModifier = false;
            colorModifier = false;
            brightnessModifier = false;
        }

        /// <summary>
        /// Copies every field into a new cue. All of them are value types, so the copy shares
        /// nothing with this one; a field added to the class must also be added here, or clones
        /// will lose it.
        /// </summary>
        public BeamCue CloneCue()
        {
            BeamCue cb = new BeamCue();
            cb.angleModifier = angleModifier;
            cb.lengthModifier = lengthModifier;
            cb.diameterModifier = diameterModifier;
            cb.colorModifier = colorModifier;
            cb.brightnessModifier = brightnessModifier;
            cb.pan = pan;
            cb.tilt = tilt;
            cb.side = side;
            cb.length = length;
            cb.startDiameter = startDiameter;
            cb.endDiameter = endDiameter;
            cb.color = color;
            cb.brightness = brightness;
            return cb;
        }
    }

    /// <summary>
    /// The three modifier flags start false, and all movement and rotation values start at 0.
    /// </summary>
    public class ObjectCue
    {
        public bool translationModifier;
        public bool internalRotationModifier;
        public bool externalRotationModifier;
        public float xMovement;
        public float yMovement;
        public float zMovement;
        public float intPan;
        public float intTilt;
        public float intSide;
        public float extAngle;
        public float extAxisX;
        public float extAxisY;
        public float extAxisZ;
        public float extCenterX;
        public float extCenterY;
        public float extCenterZ;

        public ObjectCue()
        {
            translationModifier = false;
            internalRotationModifier = false;
            externalRotationModifier = false;
        }

        /// <summary>
        /// A field-by-field copy in the same way as BeamCue.CloneCue; new fields need a line here
        /// too.
        /// </summary>
        public ObjectCue CloneCue()
        {
            ObjectCue co = new ObjectCue();
            co.translationModifier = translationModifier;
            co.internalRotationModifier = internalRotationModifier;
            co.externalRotationModifier = externalRotationModifier;
            co.xMovement = xMovement;
            co.yMovement = yMovement;
            co.zMovement = zMovement;
            co.intPan = intPan;
            co.intTilt = intTilt;
            co.intSide = intSide;
            co.extAngle = extAngle;
            co.extAxisX = extAxisX;
            co.extAxisY = extAxisY;
            co.extAxisZ = extAxisZ;
            co.extCenterX = extCenterX;
            co.extCenterY = extCenterY;
            co.extCenterZ = extCenterZ;
            return co;
        }
    }

    /// <summary>
    /// Stores a position and three axis vectors X, Y and Z, each as three floats; siteName is left
    /// null, while the two names start empty.
    /// </summary>
    public class UndoRedo_PositionObject
    {
        public float posX;
        public float posY;
        public float posZ;
        public float X_x;
        public float X_y;
        public float X_z;
        public float Y_x;
        public float Y_y;
        public float Y_z;
        public float Z_x;
        public float Z_y;
        public float Z_z;
        public String positionName;
        public String objectName;
        public String siteName;

        public UndoRedo_PositionObject()
        {
            positionName = "";
            objectName = "";
        }
    }

    /// <summary>
    /// operationType starts as URO_NONE, which is also what the manager's type queries return when
    /// there is nothing to undo or redo.
    /// </summary>
    public class UndoRedoOperation
    {
        public UNDOREDOOPERATION_TYPE operationType;
        public String siteName;

        public UndoRedoOperation()
        {
            operationType = UNDOREDOOPERATION_TYPE.URO_NONE;
        }

        /// <summary>
        /// An empty body, so applying an operation of this base type changes nothing.
        /// </summary>
        public unsafe virtual void ApplyToSite(MiveBex_Fireworks.Positions.Site* site)
        {
        }

        /// <summary>
        /// Sets an engine string to the text of a .NET string.
        /// </summary>
        protected static unsafe void AssignText(MiveBex_Framework.Collections.String* target, String text)
        {
            // The converted string is owned by this method and destroyed right after Assign, so
            // only target remains afterwards.
            MiveBex_Framework.Collections.String* source = (MiveBex_Framework.Collections.String*)VSDSupport.General.NETString_To_PGString(text);
            target->Assign(source);
            MiveBex_Framework.Collections.Pointer<MiveBex_Framework.Collections.String>.DestructorOperatorDelete(source);
        }
    }

    public class UndoRedo_ObjectHierarchyNode
    {
        public String nodeName;
        public float O_x;
        public float O_y;
        public float O_z;
        public float X_x;
        public float X_y;
        public float X_z;
        public float Y_x;
        public float Y_y;
        public float Y_z;
        public float Z_x;
        public float Z_y;
        public float Z_z;
        // Parent's id (null for the root), model file and shown flag of the node.
        public String parentName;
        public String sourceFilename;
        public int shown;

        public UndoRedo_ObjectHierarchyNode()
        {
            nodeName = "";
        }
    }

    /// <summary>
    /// Combines a positions operation and an objects operation taken from the same site.
    /// </summary>
    public class UndoRedoOperation_PositionsObjects : UndoRedoOperation
    {
        private UndoRedoOperation_Positions positions;
        private UndoRedoOperation_Objects objects;

        public unsafe UndoRedoOperation_PositionsObjects(MiveBex_Fireworks.Positions.Site* site)
        {
            operationType = UNDOREDOOPERATION_TYPE.URO_POSITIONSOBJECTS;
            // Both parts are built from the site passed in, positions first.
            positions = new UndoRedoOperation_Positions(site);
            objects = new UndoRedoOperation_Objects(site);
        }

        public unsafe override void ApplyToSite(MiveBex_Fireworks.Positions.Site* site)
        {
            // Positions are applied before objects.
            positions.ApplyToSite(site);
            objects.ApplyToSite(site);
        }
    }

    public class UndoRedoManager
    {
        /// <summary>
        /// Entries below operationPos can be undone and entries from operationPos onward can be
        /// redone, with 0 &lt;= operationPos &lt;= queue.Count.
        /// </summary>
        private System.Collections.ArrayList queue;
        private int operationPos;

        public UndoRedoManager()
        {
            queue = new System.Collections.ArrayList();
            operationPos = 0;
        }

        public bool CanUndo()
        {
            return (operationPos > 0);
        }

        public bool CanRedo()
        {
            return (operationPos < queue.Count);
        }

        public UNDOREDOOPERATION_TYPE GetUndoOperationType()
        {
            if (operationPos > 0)
            {
                // The most recent undoable entry sits just below the cursor.
                return (queue[operationPos - 1] as UndoRedoOperation).operationType;
            }
            return UNDOREDOOPERATION_TYPE.URO_NONE;
        }

        public UNDOREDOOPERATION_TYPE GetRedoOperationType()
        {
            if (CanRedo())
            {
                // The next redoable entry sits at the cursor itself.
                return (queue[operationPos] as UndoRedoOperation).operationType;
            }
            return UNDOREDOOPERATION_TYPE.URO_NONE;
        }

        /// <summary>
        /// Moves the cursor back, hands out the stored operation and stores actual in its slot.
        /// Example: with queue [A, B] and cursor 2, UndoOperation(C) returns B and leaves [A, C]
        /// with cursor 1; RedoOperation(D) then returns C and leaves [A, D] with cursor 2.
        /// </summary>
        public UndoRedoOperation UndoOperation(UndoRedoOperation actual)
        {
            if (operationPos > 0)
            {
                operationPos = operationPos - 1;
                UndoRedoOperation operation = queue[operationPos] as UndoRedoOperation;
                queue[operationPos] = actual;
                return operation;
            }
            // Returns null when there is nothing to undo, so callers must check the result.
            return null;
        }

        public UndoRedoOperation RedoOperation(UndoRedoOperation actual)
        {
            UndoRedoOperation operation;
            if (CanRedo())
            {
                operation = queue[operationPos] as UndoRedoOperation;
                // The caller's current state replaces the redone entry, so a later undo returns
                // it.
                queue[operationPos] = actual;
                operationPos = operationPos + 1;
                return operation;
            }
            return null;
        }

        public void AddOperation(UndoRedoOperation operation)
        {
            // A new operation discards every redo entry past the cursor. Example: with [A, B, C]
            // and cursor 1, adding D removes B and C and gives [A, D] with cursor 2.
            while (queue.Count > operationPos)
            {
                queue.RemoveAt(operationPos);
            }
            queue.Add(operation);
            operationPos = operationPos + 1;
        }

        public void RemoveLastOperation()
        {
            // The list must not be empty: RemoveAt(-1) throws on an empty list.
            queue.RemoveAt(queue.Count - 1);
            operationPos = operationPos - 1;
        }

        public void ClearOperationList()
        {
            // Emptying the list and resetting the cursor together keeps both CanUndo and CanRedo
            // false.
            queue.Clear();
            operationPos = 0;
        }
    }
}
