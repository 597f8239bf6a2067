/*
 * Maps a register session record to JSON: shift date, device, the opening employee, time and cash,
 * and the closing employee, time and cash. The closing fields are nullable, so they can stay null
 * until set.
 */
using System;
using PRINEDEX.Helpers.Converters;

namespace PRINEDEX.Models
{
    public class PosSessionModel
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public int? Id { get; set; }

        /// <summary>
        /// ShiftDate, InitialCash and FinalCash pass through custom converters instead of
        /// Newtonsoft's default handling.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(DateOnlyJsonConverter))]
        [Newtonsoft.Json.JsonProperty("shift_date")]
        public DateOnly ShiftDate { get; set; }

        [Newtonsoft.Json.JsonProperty("id_device")]
        public int IdDevice { get; set; }

        [Newtonsoft.Json.JsonProperty("id_opening_employee")]
        public int IdOpeningEmployee { get; set; }

        [Newtonsoft.Json.JsonProperty("opening_time")]
        public DateTime OpeningTime { get; set; }

        [Newtonsoft.Json.JsonConverter(typeof(DecimalJsonConverter))]
        [Newtonsoft.Json.JsonProperty("initial_cash")]
        public decimal InitialCash { get; set; }

        [Newtonsoft.Json.JsonProperty("id_closing_employee")]
        public int? IdClosingEmployee { get; set; }

        [Newtonsoft.Json.JsonProperty("closing_time")]
        public DateTime? ClosingTime { get; set; }

        [Newtonsoft.Json.JsonConverter(typeof(DecimalJsonConverter))]
        [Newtonsoft.Json.JsonProperty("final_cash")]
        public decimal? FinalCash { get; set; }

        /// <summary>
        /// Has no converter attribute, unlike InitialCash and FinalCash, so it uses Newtonsoft's
        /// default decimal handling.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("left_cash_for_next_day")]
        public decimal? LeftCashForNextDay { get; set; }
    }
}
