using System;

using MiveBex_Fireworks.Positions;

namespace QuaviVel
{
    public partial class Clipboard : System.IDisposable
    {
        /// <summary>
        /// Drops the copies held so far; the positions are kept in an engine site used only as
        /// their container.
        /// </summary>
        public unsafe void ClearClipboard()
        {
            FreePositions();
            positions = MiveBex_Framework.Collections.Pointer<Site>.AllocateAndConstruct();
        }

        /// <summary>
        /// Keeps a copy of the position (name, coordinates, vectors and linked object), so the
        /// site may drop the original afterwards. A name already held is not added twice.
        /// </summary>
        public unsafe void AddPosition(Position* position)
        {
            if (positions->AddPosition(&position->position_name) == MiveBex_Framework.EID.OK)
                CopyPosition(positions->GetPosition(&position->position_name), position);
        }

        /// <summary>
        /// The held copies, in the order they were added.
        /// </summary>
        public unsafe Site* GetPositions()
        {
            return positions;
        }

        /// <summary>
        /// Copies everything but the name from one position to another.
        /// </summary>
        public static unsafe void CopyPosition(Position* to, Position* from)
        {
            to->coordinates_x = from->coordinates_x;
            to->coordinates_y = from->coordinates_y;
            to->coordinates_z = from->coordinates_z;
            to->direction_vector_x = from->direction_vector_x;
            to->direction_vector_y = from->direction_vector_y;
            to->direction_vector_z = from->direction_vector_z;
            to->zero_vector_x = from->zero_vector_x;
            to->zero_vector_y = from->zero_vector_y;
            to->zero_vector_z = from->zero_vector_z;
            to->side_vector_x = from->side_vector_x;
            to->side_vector_y = from->side_vector_y;
            to->side_vector_z = from->side_vector_z;
            to->linkedObject.Assign(&from->linkedObject);
        }

        /// <summary>
        /// Frees the held copies (the dispose path and ClearClipboard).
        /// </summary>
        private unsafe void FreePositions()
        {
            if (positions != null)
                MiveBex_Framework.Collections.Pointer<Site>.DestructorOperatorDelete(positions);
            positions = null;
        }
    }
}
