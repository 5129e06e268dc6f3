// Stand-in for the Atalasoft imaging SDK (the maker's own product, not served as a package):
// only the two types this project's code names.
namespace Atalasoft.Imaging
{
    /// <summary>Editions in rising order; the activation wizard compares them with &lt; and &gt;.</summary>
    public enum DotImageEdition
    {
        None,
        Photo,
        PhotoPro,
        Document
    }
}

namespace Atalasoft.Imaging.Codec.Pdf
{
    /// <summary>PDF rendering options; PdfDecoderMultiprocessorSettings only holds a reference to one.</summary>
    public class RenderSettings
    {
    }
}
