using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DocGeneClassLib1
{
    /// <summary>
    /// Fixed COM identity, so script callers can create this class by ProgId; changing the Guid or
    /// ProgId breaks existing registrations.
    /// </summary>
    [Guid("B252D876-2391-4915-8761-F5FFC11F973D")]
    [ProgId("OneSetDocgenerator")]
    public class Docgenerator
    {
        //Example
        //set c1 = CreateObject("OneSetDocgenerator")
        public Docgenerator()
        {
            // The constructor itself shows the modal dialog and returns only once it closes; an
            // exception from the dialog is shown in a message.
            SettingForm form = new SettingForm();
            try
            {
                form.ShowDialog();
            }
            catch (ObjectDisposedException)
            {
            }
            catch (Exception ex)
            {//Some exception occurs
                MessageBox.Show(ex.Message);
            }
        }
    }
}
