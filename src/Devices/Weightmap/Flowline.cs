/*
 * Runs the flowline extraction from a source datamap into an output datamap, then post-processes
 * the output in a fixed order: optional normalize, optional invert, then a property recalculation.
 * A single extractor object is created with this class and reused by every call.
 */
namespace QUAMERA.HMES.Devices.Weightmap
{
    //========================================================================
    //                              NAMESPACES
    //========================================================================
    using System;
    using QUAMERA.HMES.EventLog;
    using static QUAMERA.HMES.FileFormats.Common;
    using QUAMERA.HMES.FileFormats.Hmes;
    using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
    using QUAMERA.HMES.FileIO;
    using QUAMERA.HMES.Modifier;
    using QUAMERA.HMES.Editor.Viewport;

    //========================================================================
    // CLASSNAME: Flowline
    //========================================================================

    class Flowline
    {
        //********************************************************************
        //                     VARIABLE DECLARATIONS
        //********************************************************************
        private Extractor.Flowline m_cFlowline = new Extractor.Flowline();

        //********************************************************************
        //                             METHODS
        //********************************************************************
        //====================================================================
        // METHOD: Execute
        //====================================================================

        public void Execute(Datamap cDatamap,
                            Datamap cDatamapOutput,
                            float fSlopeMinimum,
                            float fSlopeMaximum,
                            float fSlopeDivisor,
                            bool nDoInvert,
                            bool nDoNormalize)
        {
            // The extractor receives the normalize flag but not the invert flag, so inversion is
            // applied only here, after extraction has finished.
            m_cFlowline.Execute(cDatamap,
                                cDatamapOutput,
                                fSlopeMinimum,
                                fSlopeMaximum,
                                fSlopeDivisor,
                                nDoNormalize);

            // Normalizing runs before inverting, so when both flags are set the inversion acts on
            // the already normalized values; swapping these two blocks would change that output.
            if (nDoNormalize)
            {
                cDatamapOutput.Normalize();
            }

            if (nDoInvert)
            {
                cDatamapOutput.Invert();
            }

            // Recalculated last so that the output's stored properties reflect any normalize or
            // invert step applied above.
            cDatamapOutput.CalculateProperties();
        }
    }
}
