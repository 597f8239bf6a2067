/*
 * Carries one sale as the JSON body that TransactionService posts to /transactions, with
 * snake_case keys set by the attributes. Optional links to a client, department, voucher and
 * invoice are nullable ints that stay null when not set.
 */
using System.Collections.Generic;

namespace PRINEDEX.Models
{
    public class TransactionModel
    {
        /// <summary>
        /// Id and TicketKey are nullable, so a transaction can be built without them.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")]
        public int? Id { get; set; }

        [Newtonsoft.Json.JsonProperty("ticket_key")]
        public string? TicketKey { get; set; }

        [Newtonsoft.Json.JsonProperty("id_shop")]
        public int IdShop { get; set; }

        [Newtonsoft.Json.JsonProperty("id_device")]
        public int IdDevice { get; set; }

        [Newtonsoft.Json.JsonProperty("id_client")]
        public int? IdClient { get; set; }

        [Newtonsoft.Json.JsonProperty("id_client_department")]
        public int? IdClientDepartment { get; set; }

        [Newtonsoft.Json.JsonProperty("id_voucher")]
        public int? IdVoucher { get; set; }

        /// <summary>
        /// The amounts have no custom converter, unlike the cash fields of PosSessionModel, so
        /// Newtonsoft's default decimal handling applies.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("total_gross_amount_after_discount")]
        public decimal TotalGrossAmountAfterDiscount { get; set; }

        [Newtonsoft.Json.JsonProperty("tax_amount_after_discount")]
        public decimal TaxAmountAfterDiscount { get; set; }

        [Newtonsoft.Json.JsonProperty("discount_total_value")]
        public decimal DiscountTotalValue { get; set; }

        [Newtonsoft.Json.JsonProperty("id_employee")]
        public int IdEmployee { get; set; }

        [Newtonsoft.Json.JsonProperty("will_be_invoiced")]
        public bool WillBeInvoiced { get; set; }

        /// <summary>
        /// Starts as an empty string, so it is not null unless assigned null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("remark")]
        public string Remark { get; set; } = "";

        [Newtonsoft.Json.JsonProperty("id_invoice")]
        public int? IdInvoice { get; set; }

        [Newtonsoft.Json.JsonProperty("deferral_payment")]
        public bool DeferralPayment { get; set; }

        [Newtonsoft.Json.JsonProperty("id_payment_type")]
        public int IdPaymentType { get; set; }

        /// <summary>
        /// Starts as an empty list, so products can be added without creating it first.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("products")]
        public List<TransactionProductModel> Products { get; set; } = new List<TransactionProductModel>();
    }
}
