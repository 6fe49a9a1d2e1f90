/*
 * Supplies the second page's summary. ViewModel calls Initialize to rescan the registry into the
 * shared Contents before showing this page.
 */
namespace PSCCleaner
{
    public class Page2ViewModel : PageViewModelBase
    {
        public Page2ViewModel(Model model)
            :base(model)
        {
        }

        public override string Summary
        {
            get
            {
                return Properties.Resources.PAGE2_SUMMARY;
            }
        }

        public void Initialize()
        {
            this.model.SearchRegistry();
        }
    }

}
