/*
 * Payment fields LoadPaymentInfo reports on success: id, amount and status.
 */
using System;

namespace LormeVio.Model
{
    [Serializable]
    public class PaymentInfo
    {
        public string paymentId;
        public int amount;
        public string status;
    }
}
