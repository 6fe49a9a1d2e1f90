/*
 * Runs the removal and reports its outcome on the last page. Clear retries Model.RemoveRegistry up
 * to 20 times, pausing 500 ms and rescanning after each failure. Summary and ResultMessage read
 * the shared Contents and ErrorMessage to pick their text.
 */
using System.Threading;
using PSCCleaner.Properties;

namespace PSCCleaner
{
    public class Page3ViewModel : PageViewModelBase
    {
        public Page3ViewModel(Model model)
            :base(model)
        {
        }

        public override string Summary
        {
            get
            {
                // An empty list takes precedence over an error. When ViewModel skips here having
                // found nothing, it sets MSG_NO_INFORMATION, yet this returns the unnecessary
                // summary. ResultMessage still formats that message into the failed commentary.
                if (this.Contents.Count == 0)
                {
                    return Properties.Resources.PAGE3_SUMMARY_UNNECESSARY;
                }
                else if (!this.ErrorMessage.Equals(string.Empty))
                {
                    return Properties.Resources.PAGE3_SUMMARY_FAILED;
                }
                else
                {
                    return Properties.Resources.PAGE3_SUMMARY_SUCCEEDED;
                }
            }
        }

        public string ResultMessage
        {
            get
            {
                if (!this.ErrorMessage.Equals(string.Empty))
                {
                    return string.Format(Properties.Resources.PAGE3_COMMENTARY_FAILED, this.ErrorMessage);
                }
                else
                {
                    return Properties.Resources.PAGE3_COMMENTARY_SUCCEEDED;
                }
            }
        }

        public void Clear()
        {
            // Runs synchronously. If every pass fails it sleeps 20 times, about 10 seconds in all,
            // and the last rescan leaves Contents holding what remains.
            for (int i = 20; i != 0; --i)
            {
                // Cleared before each pass; if the last pass fails the message is set
                // again by _Clear, so the final failure is kept.
                this.ErrorMessage = string.Empty;
                if (this._Clear())
                {
                    return;
                }

                Thread.Sleep(500);
                this.model.SearchRegistry();
            }
        }

        private bool _Clear()
        {
            try
            {
                model.RemoveRegistry();
            }
            catch (System.Exception)
            {
                this.ErrorMessage = Resources.MSG_FAILED_DELSUBKEYTREE;
                return false;
            }

            return true;
        }
    }
}
