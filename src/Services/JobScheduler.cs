/*
 * Throttles and serialises recurring jobs by key. A call runs the job only if the interval has
 * passed since that key's last start and no run of the same key is active; otherwise it returns at
 * once.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace SyriNix.Services
{
    /// <summary>
    /// Quantum eTicaret servis işlerini zamanla ve yönetir
    /// </summary>
    public class JobScheduler
    {
        private readonly ConcurrentDictionary<string, JobState> _jobStates = new ConcurrentDictionary<string, JobState>();

        public async Task IsiCalistirmayaDene(
            string jobKey,
            TimeSpan interval,
            Func<CancellationToken, Task> jobFunc,
            Action<string> log,
            CancellationToken token)
        {
            if (string.IsNullOrWhiteSpace(jobKey) || jobFunc == null)
                return;

            JobState state = _jobStates.GetOrAdd(jobKey, _ => new JobState());

            DateTime now = DateTime.UtcNow;
            // Timing is measured from the previous start, not its end, and the start is recorded
            // even when the job fails. With a 5-minute interval and a start at 10:00, calls before
            // 10:05 return without running.
            if (state.LastStartedUtc.HasValue)
            {
                TimeSpan elapsed = now - state.LastStartedUtc.Value;
                if (elapsed < interval)
                    return;
            }

            // Aynı iş paralel çalışmasın (overlap protection)
            if (!await state.Gate.WaitAsync(0, token).ConfigureAwait(false))
                return;

            try
            {
                // Set only after winning the gate, so a caller turned away during an active run
                // does not push the next slot back.
                state.LastStartedUtc = now;
                await jobFunc(token).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // İptal normal bir durum, yeniden fırlat
                throw;
            }
            catch (Exception ex)
            {
                log?.Invoke($"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] - Job hatası ({jobKey}): {ex.Message}");
            }
            finally
            {
                state.Gate.Release();
            }
        }

        private class JobState
        {
            public DateTime? LastStartedUtc { get; set; }
            public SemaphoreSlim Gate { get; } = new SemaphoreSlim(1, 1);
        }
    }
}
