// Stands in for Office's shared object model (Microsoft.Office.Core) that Word's objects use: the Mso* enums the
// add-in names, with the values its code compares.
namespace Microsoft.Office.Core
{
    public enum MsoColorType { msoColorTypeMixed = -2, msoColorTypeRGB = 1 }
    public enum MsoGradientColorType { msoGradientColorMixed = -2 }
    public enum MsoGradientStyle { msoGradientHorizontal = 1, msoGradientVertical = 2, msoGradientDiagonalUp = 3, msoGradientDiagonalDown = 4, msoGradientFromCenter = 7 }
    public enum MsoTriState { msoFalse = 0, msoTrue = -1 }
}
