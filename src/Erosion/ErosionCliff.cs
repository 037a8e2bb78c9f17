using System.Runtime.CompilerServices;
using QUAMERA.HMES.FrameSequence;
using QUAMERA.HMES.Modifier;
using Smooth = QUAMERA.HMES.Modifier.Smooth.ESmoothSize;

namespace QUAMERA.HMES.Erosion;

/// <summary>
///     Erodes a Datamap to create cliffs.
/// </summary>
internal class ErosionCliff
{
}
