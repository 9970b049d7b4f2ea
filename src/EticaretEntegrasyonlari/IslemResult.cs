/*
 * Wraps an operation's result data together with an error flag and an error message.
 */
namespace SyriNix.EticaretEntegrasyonlari
{
    public class IslemResult<T>
    {
        

        public T Data { get; set; }

        public bool Hata { get; set; }

        public string HataMesaji { get; set; }

    }
}
