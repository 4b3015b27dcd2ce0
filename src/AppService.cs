/*
 * Runs the SMEV server as a hosted background service. StartAsync builds a Starter from the
 * configuration's current value and starts it with a token this class owns. StopAsync and Dispose
 * cancel that token.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Smev.Server;

namespace SMEVService
{
	/// <summary>
	/// Фоновый сервис.
	/// </summary>
	public partial class AppService : IHostedService, IDisposable
	{
		private readonly ILogger _logger;

		private readonly IOptionsMonitor<Configuration> _smevConfig;

		private Task _executingTask;

		private Starter starter;

		private readonly CancellationTokenSource _stoppingCts = new CancellationTokenSource();

		public AppService(ILogger<AppService> logger,
			IOptionsMonitor<Configuration> smevConfig)
		{
			_logger = logger;
			_smevConfig = smevConfig;
		}

		public Task StartAsync(CancellationToken cancellationToken)
		{
			starter = new Starter(_smevConfig.CurrentValue);
			_executingTask = starter.StartAsync(_stoppingCts.Token);
			// A task that is already complete is returned as is, so the host sees its result or
			// fault, and no start message is logged.
			if (_executingTask.IsCompleted)
				return _executingTask;
			_logger.LogInformation("Сервер СМЭВ запущен");
			return Task.CompletedTask;
		}

		public async Task StopAsync(CancellationToken cancellationToken)
		{
			// Calling StopAsync before StartAsync has set the task leaves nothing to stop.
			if (_executingTask == null)
				return;
			_stoppingCts.Cancel();
			// The infinite delay ends only when the host's token is cancelled, so this waits for
			// the server to finish or for the host's shutdown deadline, whichever comes first,
			// without throwing.
			await Task.WhenAny(_executingTask, Task.Delay(Timeout.Infinite, cancellationToken));
			_logger.LogInformation("Сервер СМЭВ остановлен");
		}

		public void Dispose()
		{
			_stoppingCts.Cancel();
		}
	}
}
