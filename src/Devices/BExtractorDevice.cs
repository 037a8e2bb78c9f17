/*
 * Extractor base whose parameterless Execute calls an overload with the current datamap as source
 * and ResultMaskA as result; that overload only returns true until overridden.
 */
namespace QUAMERA.HMES.Devices
{
    internal class BExtractorDevice : BDevice, IExtractorDevice
    {
        public const bool DOINVERT_DEFAULT = false;

        public override bool Execute(System.ComponentModel.BackgroundWorker cBackgroundWorker)
        {
            return Execute(m_cDatamap, m_cResultMaskA, cBackgroundWorker);
        }

        public virtual bool Execute(Datamap cDatamap, Datamap cDatamapResult, System.ComponentModel.BackgroundWorker cBackgroundWorker)
        {
            return true;
        }
    }
}
