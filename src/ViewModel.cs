/*
 * Drives a three-page wizard over one shared Model. CurrentPage is the only navigation state; its
 * setter raises change notices for the button text and enable flags, all derived from the page's
 * index in Pages. Moving forward from the first page runs the registry scan and, when nothing is
 * found, jumps straight to the last page. Moving forward from the second page runs the removal
 * before the last page is shown. Next on the last page closes the main window, as the Cancel
 * command does.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using PSCCleaner.Properties;

namespace PSCCleaner
{
    public class ViewModel : INotifyPropertyChanged
    {
        public Model model;
        public event PropertyChangedEventHandler PropertyChanged = (sender, e) => { };
        private PageViewModelBase currentPage;
        private RelayCommand relayCommand;

        public ViewModel()
        {
            this.model = new Model();
            CreatePages();
            this.CurrentPage = this.Pages[0];
        }

        public ReadOnlyCollection<PageViewModelBase> Pages { get; set; }

        public PageViewModelBase CurrentPage
        {
            get
            {
                return currentPage;
            }
            private set
            {
                currentPage = value;
                OnPropertyChanged(nameof(CurrentPage));
                OnPropertyChanged(nameof(NextButtonContent));
                OnPropertyChanged(nameof(CanMoveToPreviousPage));
                OnPropertyChanged(nameof(CanCancel));
            }
        }

        private int CurrentPageIndex
        {
            get
            {
                return this.Pages.IndexOf(this.CurrentPage);
            }
        }

        public string NextButtonContent
        {
            get
            {
                // With three pages, index 2 shows Finish, index 1 shows Clear and index 0 shows
                // Next.
                if (this.CurrentPageIndex == (this.Pages.Count - 1))
                {
                    return Resources.FINISH_BUTTON;
                }
                else if (this.CurrentPageIndex == (this.Pages.Count - 2))
                {
                    return Resources.CLEAR_BUTTON;
                }
                else
                {
                    return Resources.NEXT_BUTTON;
                }
            }
        }

        public bool CanMoveToPreviousPage
        {
            get
            {
                // True only strictly between the first and last page, which with three pages means
                // index 1 alone.
                return (0 < this.CurrentPageIndex) && (this.CurrentPageIndex < this.Pages.Count - 1);
            }
        }

        public bool CanCancel
        {
            get
            {
                // False only on the last page.
                return (this.CurrentPageIndex < (this.Pages.Count - 1));
            }
        }

        protected virtual void OnPropertyChanged(string name)
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        #region Command

        public ICommand MovePrevious
        {
            get
            {
                // Each read builds a new RelayCommand and overwrites the shared relayCommand
                // field, so the field holds only the command read last.
                this.relayCommand = new RelayCommand(
                    (param) => {
                        this.MoveToPreviousPage();
                    });

                return this.relayCommand;
            }
        }

        public ICommand MoveNext
        {
            get
            {
                this.relayCommand = new RelayCommand(
                    (param) => {
                        this.MoveToNextPage();
                    });

                return this.relayCommand;
            }
        }

        public ICommand Cancel
        {
            get
            {
                this.relayCommand = new RelayCommand(
                    (param) => {
                        this.CancelWizard();
                    });

                return this.relayCommand;
            }
        }

        #endregion

        private void MoveToPreviousPage()
        {
            this.CurrentPage = this.Pages[this.CurrentPageIndex - 1];
        }

        private void MoveToNextPage()
        {
            // Pages before the last one advance; on the last page Next closes the main window.
            if (this.CurrentPageIndex < (this.Pages.Count - 1))
            {
                var nextPage = this.Pages[this.CurrentPageIndex + 1];
                if (nextPage is Page2ViewModel pageResult)
                {
                    // The scan runs before the page changes. With no entries, the Clear page is
                    // skipped and the result page is shown with MSG_NO_INFORMATION as its error.
                    pageResult.Initialize();
                    if (pageResult.Contents.Count == 0)
                    {
                        this.CurrentPage = this.Pages[this.Pages.Count - 1];
                        this.CurrentPage.ErrorMessage = Resources.MSG_NO_INFORMATION;
                    }
                    else
                    {
                        this.CurrentPage = nextPage;
                    }

                    return;
                }
                else if (nextPage is Page3ViewModel resultPage)
                {
                    // Removal finishes or gives up before CurrentPage changes, so the result page
                    // reads the final state.
                    resultPage.Clear();
                }

                this.CurrentPage = nextPage;
            }
            else
            {
                Application.Current.MainWindow.Close();
            }
        }

        private void CancelWizard()
        {
            Application.Current.MainWindow.Close();
        }

        /// <summary>
        /// All three pages get the same Model, so whatever one page scans is what the others read
        /// and delete. The order here fixes the indices the button logic depends on.
        /// </summary>
        private void CreatePages()
        {
            var pages = new List<PageViewModelBase>();

            var page1 = new Page1ViewModel(model);
            var page2 = new Page2ViewModel(model);
            var page3 = new Page3ViewModel(model);

            pages.Add(page1);
            pages.Add(page2);
            pages.Add(page3);

            this.Pages = new ReadOnlyCollection<PageViewModelBase>(pages);
        }
    }
}
