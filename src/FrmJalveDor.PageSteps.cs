/*
 * Runs the form's search and widget-step routines on the UI thread through Invoke, and logs any
 * exception they throw instead of letting it escape.
 */
using System;
using System.Threading.Tasks;

namespace Obsalin
{
    public partial class FrmJalveDor : FrmWithCallBack
    {
        private async void DoSearch()
        {
            try
            {
                // Invoke returns the Task started on the UI thread, so awaiting it brings
                // SearchAsync's exceptions here.
                await (Task)Invoke(new Func<Task>(async () =>
                {
                    await SearchAsync();
                }));
            }
            catch (Exception e)
            {
                AddLog(Module1.SERT("ጢጃጯጟጂጚጞገጟጿገጌጉጔፍፗፍ", 818156397) + e.Message, Module1.SERT("婺婍婍婐婍", 971397695), true);
            }
        }

        private void GetWidgetData()
        {
            // The lambda captures this variable, so the log shows the last step reached.
            int Step = 0;
            try
            {
                Invoke(new Action(() => RunWidgetSteps(ref Step)));
            }
            catch (Exception e)
            {
                AddLog(string.Format(Module1.SERT("", 542858068), Step, e.Message), Module1.SERT("븻브브븑브", 263241342), true);
            }
        }
    }
}
