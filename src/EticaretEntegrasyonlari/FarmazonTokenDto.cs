/*
 * Stores a token with its expiry time and checks whether it is still usable.
 */
using System;

namespace SyriNix.EticaretEntegrasyonlari
{
    public class FarmazonTokenDto
    {
        public DateTime AlisTarihi { get; set; }
        public string Token { get; set; }
        public DateTime TokenExpireDate { get; set; }

        public bool IsValid
        {
            get
            {
                // The token counts as expired five minutes early: with an expiry of 12:00, it is
                // invalid from 11:55 on.
                return !string.IsNullOrEmpty(Token) && TokenExpireDate.AddMinutes(-5)> DateTime.Now;
            }
        }
    }
}
