/*
 * Extends the Windows service lifetime, which ties host start and stop to Windows service control.
 * The constructor forwards the environment, application lifetime, logger factory and host options
 * to the base class and keeps the injected hosted service.
 */
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Hosting.WindowsServices;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace SMEVService
{
	/// <summary>
	/// Жизненный цикл сервиса
	/// </summary>
	public class SmevServiceLifetime : WindowsServiceLifetime
	{
		private readonly IHostedService _service;

		public SmevServiceLifetime(IHostEnvironment environment,
			IHostApplicationLifetime applicationLifetime,
			ILoggerFactory loggerFactory,
			IOptions<HostOptions> optionsAccessor,
			IHostedService service) :
			base(environment, applicationLifetime, loggerFactory, optionsAccessor)
		{
			_service = service;
		}
	}
}
