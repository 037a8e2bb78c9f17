/*
 * Generator base whose parameterless Execute calls an overload with the current datamap. That
 * overload, the hold copy and swap hooks, and file load and save either do nothing or succeed
 * until a derived generator overrides them.
 */
namespace QUAMERA.HMES.Devices
{
    internal class BGeneratorDevice : BDevice, IGeneratorDevice
    {
        public override bool Execute(System.ComponentModel.BackgroundWorker cBackgroundWorker)
        {
            return Execute(m_cDatamap, cBackgroundWorker);
        }

        public virtual bool Execute(Datamap cDatamap, System.ComponentModel.BackgroundWorker cBackgroundWorker)
        {
            return true;
        }

        public virtual void CopyToHold()
        {
        }

        public virtual void SwapWithHold()
        {
        }

        public virtual bool LoadFile()
        {
            return true;
        }

        public virtual bool SaveFile()
        {
            return true;
        }
    }
}
