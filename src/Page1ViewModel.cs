/*
 * Gives the first wizard page its fixed summary text and adds no behaviour of its own.
 */
namespace PSCCleaner
{
    public class Page1ViewModel : PageViewModelBase
    {
        public Page1ViewModel(Model model)
            :base(model)
        {
        }

        public override string Summary
        {
            get
            {
                return Properties.Resources.PAGE1_SUMMARY;
            }
        }
    }
}
