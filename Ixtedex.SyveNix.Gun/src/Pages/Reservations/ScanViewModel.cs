/*
 * Backs the scan page. It calls the scan manager's Init when the page appears and Close when it
 * leaves. Each confirmed code is cleared from the entry, then either opened as a reservation
 * detail page or answered with a red toast when blank.
 */
using Ixtedex.SyveNix.Gun.Helpers.Tools;
using Ixtedex.SyveNix.Gun.Pages.BaseViewModels;
using Ixtedex.SyveNix.Gun.Services.ScanManager;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace Ixtedex.SyveNix.Gun.Pages.Reservations
{
    /// <summary>
    /// Backs the scan page: the scanner types each code into the entry and confirms it.
    /// </summary>
    public class ScanViewModel : ViewModelBase
    {
        #region Private variables
        private readonly LocalizationResourceManager resources;
        private readonly IScanManager scanManager;
        private string newBarCode;
        #endregion

        #region Constructor
        public ScanViewModel()
        {
            resources = DependencyService.Get<LocalizationResourceManager>();
            scanManager = DependencyService.Get<IScanManager>();
        }
        #endregion

        #region Public proprieties
        public string NewBarCode { get => newBarCode; set => Set(ref newBarCode, value); }
        #endregion

        #region Command
        public ICommand PageAppearingCommand => new Command(() => scanManager.Init());
        public ICommand PageDisappearingCommand => new Command(() => scanManager.Close());
        public ICommand AddCommand => new AsyncCommand(OnAdd);
        #endregion

        #region Event click
        private async Task OnAdd()
        {
            // Read before clearing, so the entry is empty for the next code whatever the outcome.
            string barcode = NewBarCode;
            NewBarCode = "";
            // Rejects null, empty or whitespace-only codes; a code such as "ABC" becomes the route
            // "//reservation/detail?barcode=ABC".
            if (string.IsNullOrWhiteSpace(barcode))
                await Toast.SendMessage(resources.GetValue("EmptyBarCode"), Color.White, Color.Crimson);
            else
                await Router.GoTo($"//reservation/detail?barcode={barcode}");
        }
        #endregion
    }
}
