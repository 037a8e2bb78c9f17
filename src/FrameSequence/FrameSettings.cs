/*
 * Holds the frame-sequence options (whether to save, a base filespec and an interval in simulation
 * passes) plus two counters, and uses them to write numbered TSmap files from a Datamap. SaveFrame
 * writes a file on every interval-th call. Edit shows xformFrameSequence bound to this same
 * object, and the dialog writes the user's choices straight back into it on OK. Copy and Default
 * both reset the counters to zero, so the next SaveFrame call writes frame 0000.
 */
using System;
using System.Windows.Forms;


namespace QUAMERA.HMES.FrameSequence
{
  internal class FrameSettings
  {
    //=========================================================================
    // Publics
    //=========================================================================
    public const int  FRAMESEQUENCE_DIGITS_LENGTH = 4; // Output file is name-0000.ext



    //=========================================================================
    // Privates
    //=========================================================================
    bool    m_nDoSaveFrameSequence;
    string  m_zFrameFilespec;
    int     m_iFrameInterval;  // # of passes to run simulation between saving frames.

    int     m_iFrameCount;     // Current # of passes done since last sequence frame saved.
    int     m_iFrameNumber;    // Current sequence frame number.



    //=========================================================================
    // Constructor
    //=========================================================================
    public FrameSettings()
    {
      Default();
    }



    //=========================================================================
    // Properties
    //=========================================================================
    public bool DoSaveFrameSequence
    {
      get { return m_nDoSaveFrameSequence; }
      set { m_nDoSaveFrameSequence = value; }
    }

    public string FrameFilespec
    {
      get { return m_zFrameFilespec; }
      set { m_zFrameFilespec = value; }
    }

    public int FrameInterval
    {
      get { return m_iFrameInterval; }
      set { m_iFrameInterval = value; }
    }



    //=========================================================================
    // Member Functions
    //=========================================================================
    public void Copy(FrameSettings cSource)
    {
      m_nDoSaveFrameSequence = cSource.DoSaveFrameSequence;
      m_zFrameFilespec = cSource.FrameFilespec;
      m_iFrameInterval = cSource.FrameInterval;

      // The counters are not copied, so the copy starts a fresh sequence whose first SaveFrame
      // call writes frame 0000.
      m_iFrameCount  = 0;
      m_iFrameNumber = 0;
    }
    

    public void Default()
    {
      m_nDoSaveFrameSequence = false;
      m_zFrameFilespec = null;
      m_iFrameInterval = 1;

      m_iFrameCount  = 0;
      m_iFrameNumber = 0;
    }


    public bool Edit()
    {
      using (xformFrameSequence dlg = new xformFrameSequence())
      {
        // An empty filespec gets a default in the documents folder before the dialog opens, and
        // that default stays assigned even if the dialog is cancelled.
        if (String.IsNullOrEmpty(m_zFrameFilespec) == true)
          m_zFrameFilespec = HMES.FileSystem.Filespec.CreateDocumentsFilespec("Frame.TSmap");
        // The dialog edits this instance directly, so on OK the new options are already in place
        // when Edit returns true.
        dlg.dlgFrameSettings = this;
        if (dlg.ShowDialog() == DialogResult.OK)
          return true;
        return false;
      }
    }


    /// <summary>
    /// Meant to be called once per simulation pass, and it does nothing while saving is off or no
    /// filespec is set.
    /// </summary>
    public void SaveFrame(Datamap cDatamap)
    {
      if (m_nDoSaveFrameSequence == false)
        return;
      if (String.IsNullOrEmpty(m_zFrameFilespec))
        return;

      // A zero count marks a pass that saves. For example, with filespec Frame.TSmap and frame
      // number 12, the name is the filespec without its extension, then "0012", then the TSmap
      // extension resource.
      if (m_iFrameCount == 0)
      {
        string zFilespec = HMES.FileSystem.Filespec.GetFilespecWithoutExtension(m_zFrameFilespec) + m_iFrameNumber.ToString("0000") + Properties.Resources.z_FileExtension_TSmap;
        FileFormats.Hmes.TSmap cSaveTSmap = new FileFormats.Hmes.TSmap();
        cSaveTSmap.SaveFile(zFilespec, cDatamap, null, null);
        m_iFrameNumber++;
        m_iFrameCount++;
      }
      // The count runs from 1 up to the interval, then wraps to 0. With an interval of 3, calls 1,
      // 4 and 7 save; with an interval of 1, every call saves.
      if (m_iFrameCount == m_iFrameInterval)
      {
        m_iFrameCount = 0;
      }
      else
        m_iFrameCount++;
    }

  } // class
} // namespace
