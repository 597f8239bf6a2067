/*
 * Runs the checkout for a cart. StartTransaction copies the cart, device and employee data into a
 * TransactionModel and opens a payment-choice dialog, whose callback continues the flow. Card
 * payment finalises at once, while cash first opens a dialog for the received amount. Finalising
 * saves the transaction through the transaction service, reports the outcome, prints a fiscal
 * receipt and empties the cart. StartTransaction must run first, because every later step reads
 * the _transaction and _cart it sets.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using PRINEDEX.Interfaces;
using PRINEDEX.Models;
using PRINEDEX.ViewModels.Shared.PaymentMethods;
using PRINEDEX.Views.Shared.PaymentMethods;
using System.Linq;
using PRINEDEX.Helpers;
using PRINEDEX.Helpers.Converters;
using PRINEDEX.Views;

namespace PRINEDEX.ViewModels.FastFood.Transaction;

public partial class TransactionViewModel : ObservableObject
{
    private readonly ITransactionService _transactionService;
    private readonly IDialogService _dialogService;
    private readonly ICurrentEmployeeService _currentEmployeeService;
    private readonly IDeviceService _deviceService;
    private readonly IFiscalPrinterService _fiscalPrinterService;

    [ObservableProperty]
    private TransactionModel _transaction;

    [ObservableProperty]
    private decimal _receivedCash;

    [ObservableProperty]
    private decimal _changeDue;

    private CartModel _cart;

    public TransactionViewModel(
        ITransactionService transactionService, 
        IDialogService dialogService,
        ICurrentEmployeeService currentEmployeeService,
        IDeviceService deviceService,
        IFiscalPrinterService fiscalPrinterService)
    {
        _transactionService = transactionService;
        _dialogService = dialogService;
        _currentEmployeeService = currentEmployeeService;
        _deviceService = deviceService;
        _fiscalPrinterService = fiscalPrinterService;
    }

    public void StartTransaction(CartModel cart)
    {
        _cart = cart;
        var deviceInfo = _deviceService.GetCachedDeviceInfo();

        // Assigning the backing field rather than the Transaction property raises no
        // property-changed notification.
        _transaction = new TransactionModel
        {
            IdShop = deviceInfo.IdShop,
            IdDevice = deviceInfo.Id,
            TotalGrossAmountAfterDiscount = cart.Total - cart.Discount,
            TaxAmountAfterDiscount = cart.TaxAmount,
            DiscountTotalValue = cart.Discount,
            IdEmployee = _currentEmployeeService.GetCurrentEmployee()?.Id ?? 0,
            WillBeInvoiced = false,
            DeferralPayment = false,
            Products = cart.CartItems.Select(p => new TransactionProductModel
            {
                IdProduct = p.Id,
                ProductName = p.Name,
                UnitGrossPrice = p.Price,
                Quantity = p.Quantity,
                Weight = p.Weight,
                ItemTaxPercent = p.TaxValuePercent,
                ItemDiscountValue = p.TotalItemDiscountValue,
                TotalGrossValueAfterDiscount = p.TotalPrice - p.TotalItemDiscountValue,
                TotalTaxValueAfterDiscount = TaxCalculator.CalculateTax(p.TotalPrice - p.TotalItemDiscountValue, p.TaxValuePercent)
            }).ToList()
        };

        var paymentDialogViewModel = new BasicPaymentSelectionDialogViewModel(OnPaymentSelected);
        _dialogService.ShowDialog<BasicPaymentSelectionDialog, BasicPaymentSelectionDialogViewModel>(paymentDialogViewModel);
    }

    private void OnPaymentSelected(int? paymentMethod)
    {
        if (paymentMethod == null)
        {
            return;
        }
        
        // The payment type is stored before branching, so a value other than 1 or 2 is recorded
        // but starts no further step.
        _transaction.IdPaymentType = (int)paymentMethod;
        
        if (paymentMethod == 2) // Karta płatnicza
        {
            ProcessCardPayment();
        }
        else if (paymentMethod == 1) // Gotówka
        {
            ShowCashPaymentWindow();
        }
    }

    private void ProcessCardPayment()
    {
        FinalizeTransaction();
    }

    private void ShowCashPaymentWindow()
    {
        var viewModel = new CashPaymentDialogViewModel(_transaction.TotalGrossAmountAfterDiscount, ConfirmCashPayment);
        _dialogService.ShowDialog<CashPaymentDialog, CashPaymentDialogViewModel>(viewModel);
    }

    private void ConfirmCashPayment(decimal? receivedCash)
    {
        // Null means no amount was confirmed. Only whether a value arrived matters here, because
        // the amount is not stored.
        if (receivedCash == null) return;

        FinalizeTransaction();
    }

    private async Task FinalizeTransaction()
    {
        _transaction.TicketKey = "1234";
        // The success box is shown before printing, and a print failure only adds a second
        // message. The cart is still cleared because the sale is already saved.
        var success = await _transactionService.ProcessTransactionAsync(_transaction);

        if (success)
        {
            var dialogViewModel = new BasicInfoBoxViewModel("Transakcja zakończona pomyślnie!", "ok");
            _dialogService.ShowDialog<BasicInfoBoxView, BasicInfoBoxViewModel>(dialogViewModel);

            // print receipt
            var receipt = TransactionDataToFiscalPrinterReceiptConverter.ConvertToReceipt(_transaction);
            if (!await _fiscalPrinterService.PrintReceiptAsync(receipt))
            {
                var printFailedViewModel = new BasicInfoBoxViewModel("Nie udało się wydrukować paragonu.", "ok");
                _dialogService.ShowDialog<BasicInfoBoxView, BasicInfoBoxViewModel>(printFailedViewModel);
            }

            // clear cart
            _cart.ClearCart();
        }
        else
        {
            // When the save fails, the cart is left intact, so the same items can be checked out
            // again.
            var dialogViewModel = new BasicInfoBoxViewModel("Nie udało się zapisać transakcji.", "ok");
            _dialogService.ShowDialog<BasicInfoBoxView, BasicInfoBoxViewModel>(dialogViewModel);
        }
    }

    partial void OnReceivedCashChanged(decimal oldValue, decimal newValue)
    {
        // For example, 50 received against 45 due gives 5 in change, and a short payment gives a
        // negative value. _transaction must be set before this runs.
        ChangeDue = newValue - _transaction.TotalGrossAmountAfterDiscount;
    }
}
