/*
 * Builds an output datamap from an input datamap using either the 8-direction or the 16-direction
 * pass. It then inverts the result if asked and recomputes the output's properties. Each instance
 * creates both pass objects once and reuses them on every call.
 */
using QUAMERA.HMES.Extractor;

namespace QUAMERA.HMES.Devices.Weightmap
{
  internal class Direction
  {
    public const EDirectionType DIRECTIONTYPE_MINIMUM = EDirectionType.Direction8;
    public const EDirectionType DIRECTIONTYPE_MAXIMUM = EDirectionType.Direction16;
    public const EDirectionType DIRECTIONTYPE_DEFAULT = EDirectionType.Direction8;
    public const int DIRECTIONTYPE_COUNT = 2;
    /// <summary>
    /// The list is indexed by the enum value: Direction8 = 0 picks "8" and Direction16 = 1 picks
    /// "16". Its length is fixed at DIRECTIONTYPE_COUNT.
    /// </summary>
    public static string[] DirectionTypeList = new string[DIRECTIONTYPE_COUNT]
    {
      "8",
      "16"
    };

    public enum EDirectionType
    {
      Direction8 = 0,
      Direction16 = 1
    }

    //====================================================
    // Member variables
    //====================================================
    private Direction8 m_cDirection8 = new Direction8();
    private Direction16 m_cDirection16 = new Direction16();

    //====================================================
    //  Execute
    //====================================================
    public void Execute(Datamap cDatamap, Datamap cDatamapOutput, EDirectionType eDirectionType, int iDirection, int iFalloff, float fFlatThreshold, bool nDoInvert)
    {
      // Any value other than Direction8 takes the 16-direction path, including values outside the
      // enum.
      if (eDirectionType == EDirectionType.Direction8)
      {
        m_cDirection8.Execute(cDatamap, cDatamapOutput, iDirection, iFalloff, fFlatThreshold);
      }
      else
      {
        m_cDirection16.Execute(cDatamap, cDatamapOutput, iDirection, iFalloff, fFlatThreshold);
      }
      if (nDoInvert)
      {
        cDatamapOutput.Invert();
      }
      // Properties are recomputed after the optional inversion so that they describe the final
      // values.
      cDatamapOutput.CalculateProperties();
    }
  }
}
