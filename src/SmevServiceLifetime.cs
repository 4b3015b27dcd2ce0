using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Hosting.WindowsServices;
using Microsoft.Extensions.Logging;

namespace SMEVService
{
	/// <summary>
	/// Жизненный цикл сервиса
	/// </summary>
	public class SmevServiceLifetime : WindowsServiceLifetime
	{
		/// <summary>
		/// Injected as the abstraction, so whichever IHostedService the container registers is held
		/// here.
		/// </summary>
		private readonly IHostedService _service;

		public SmevServiceLifetime(IHostEnvironment environment,
			IHostApplicationLifetime applicationLifetime,
			ILoggerFactory loggerFactory,
			IHostedService service) :
			base(environment, applicationLifetime, loggerFactory)
		{
			_service = service;
		}
	}
}
