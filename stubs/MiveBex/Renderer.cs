// Stand-in for the native engine's renderer, model, bitmap, font, file and environment types.
// The program declares them in its interop layer but never calls them, so they are plain
// declarations only.
namespace MiveBex_Framework
{
    /// <summary>Engine result code; 0 is success.</summary>
    public enum EID { OK = 0, Error = -1 }
    public enum OID { }
    public struct Unknown { }
}

namespace MiveBex_Fireworks
{
    public enum OID_Fireworks { }
}

namespace MiveBex_Framework.Graphics
{
    public struct GraphicRender { }
    public struct SoftwareRender { }
    public struct Bitmap { }
    public struct BitmapContainer { }
    public struct BitmapDescriptor { }
    public struct Font { }
    public struct SilhouettePixel { }
    public enum BITMAPFORMAT { }
    public enum BLENDPARAMETER { }
    public enum BLENDOPERATION { }
    public enum FLIPMODE { }
    public enum SHADINGMODE { }
}

namespace MiveBex_Framework.Models
{
    public struct ModelData { }
    public struct ModelManager { }
    public struct MeshObject { }
    public struct MeshFace { }
    public struct MeshMaterial { }
    public struct KeyFrame { }
}

namespace MiveBex_Framework.Files
{
    public struct FileStorageDesc { }
    public enum FILEEXTENSION { }
}

namespace MiveBex_Fireworks.EnvironmentEngine
{
    public struct EnvironmentManager { }
    public struct Environment { }
    public struct EnvironmentDownloadDescriptor { }
    public struct RenderObject { }
}

namespace MiveBex_Fireworks.Positions
{
    public struct VectorialBase { }
}
