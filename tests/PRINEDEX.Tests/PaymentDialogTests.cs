/*
 * Exercises the cash keypad dialog and the payment method selection dialog. Keys are fed one by
 * one through the same commands the buttons use. Each dialog reports back in two ways: through the
 * callback given to its constructor, and through CloseDialogAction. The CloseDialogAction argument
 * shows whether the dialog closed with true, closed with false, or stayed open.
 */
using System.Globalization;
using PRINEDEX.ViewModels.Shared.PaymentMethods;

namespace PRINEDEX.Tests;

public class PaymentDialogTests
{
    /// <summary>
    /// Maps ',' to the comma command, '&lt;' to the backspace command and any other character to a
    /// digit insert, so a key sequence reads as one string.
    /// </summary>
    private static void Type(CashPaymentDialogViewModel dialog, string keys)
    {
        foreach (var key in keys)
        {
            if (key == ',') dialog.InsertCommaCommand.Execute(null);
            else if (key == '<') dialog.BackValueCommand.Execute(null);
            else dialog.InsertNumberCommand.Execute(key.ToString());
        }
    }

    [Fact, PolishCulture]
    public void Cash_keypad_drops_a_leading_zero_takes_one_comma_and_two_decimals()
    {
        var dialog = new CashPaymentDialogViewModel(12.50m, null);

        // Trace: the leading 0 is dropped, 5 is kept, the second comma is ignored, 6 and 7 fill
        // both decimals and 8 is dropped, giving 5,67; change is 5.67 − 12.50 = −6.83.
        Type(dialog, "05,,678");
        Assert.Equal("5,67", dialog.ReceivedCash);
        Assert.Equal(-6.83m, dialog.ChangeDue);

        // Four backspaces remove all four characters; empty text counts as no cash, so ChangeDue
        // is 0 rather than −12.50.
        Type(dialog, "<<<<");
        Assert.Equal("", dialog.ReceivedCash);
        Assert.Equal(0m, dialog.ChangeDue);
    }

    /// <summary>
    /// The keypad writes a decimal comma, also on a till whose culture writes a point.
    /// </summary>
    [Theory]
    [InlineData("pl-PL")]
    [InlineData("en-US")]
    public void Cash_confirm_needs_enough_cash_then_calls_back_with_it_and_closes(string culture)
    {
        var previous = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo(culture);
        try
        {
            // −1 marks the callback as never called, since a real call passes either an amount or
            // null.
            decimal? paid = -1;
            bool? closedWith = null;
            var dialog = new CashPaymentDialogViewModel(12.50m, cash => paid = cash) { CloseDialogAction = r => closedWith = r };

            // 12,4 is 0.10 short of 12.50, so confirming must neither call back nor close.
            Type(dialog, "12,4");
            Assert.Equal(-0.10m, dialog.ChangeDue);
            dialog.ConfirmCashPaymentCommand.Execute(null);
            Assert.Equal(-1, paid);
            Assert.Null(closedWith);

            // Four backspaces clear 12,4, and 20 then gives change of 20 − 12.50 = 7.50, enough to
            // confirm.
            Type(dialog, "<<<<20");
            Assert.Equal(7.50m, dialog.ChangeDue);
            dialog.ConfirmCashPaymentCommand.Execute(null);
            Assert.Equal(20m, paid);
            Assert.True(closedWith);
        }
        finally
        {
            CultureInfo.CurrentCulture = previous;
        }
    }

    [Fact]
    public void Cash_cancel_calls_back_null_and_closes_false()
    {
        decimal? paid = -1;
        bool? closedWith = null;
        var dialog = new CashPaymentDialogViewModel(12.50m, cash => paid = cash) { CloseDialogAction = r => closedWith = r };

        dialog.CancelCashPaymentCommand.Execute(null);

        Assert.Null(paid);
        Assert.False(closedWith);
    }

    [Theory]
    [InlineData("2", 2, true)]
    [InlineData("karta", null, false)]
    public void Payment_choice_calls_back_with_the_number_or_null(string choice, int? expected, bool closes)
    {
        int? chosen = -1;
        bool? closedWith = null;
        var dialog = new BasicPaymentSelectionDialogViewModel(method => chosen = method) { CloseDialogAction = r => closedWith = r };

        dialog.SelectPaymentMethodCommand.Execute(choice);

        Assert.Equal(expected, chosen);
        Assert.Equal(closes, closedWith);
    }

    [Fact]
    public void Payment_cancel_calls_back_null_and_closes_false()
    {
        int? chosen = -1;
        bool? closedWith = null;
        var dialog = new BasicPaymentSelectionDialogViewModel(method => chosen = method) { CloseDialogAction = r => closedWith = r };

        dialog.CancelPaymentCommand.Execute(null);

        Assert.Null(chosen);
        Assert.False(closedWith);
    }
}
