using System.ServiceModel;

namespace EmailParserService {
	/// <summary>
	/// The contract of the Windows service that runs the parser in the background; the main window
	/// talks to it over "net.pipe://localhost/EmailParser" when the service runs.
	/// </summary>
	[ServiceContract]
	public interface EmailParserServiceDefinition {
		[OperationContract]
		void Configure(string settings_path);

		[OperationContract]
		void Run();

		[OperationContract]
		void Stop();

		[OperationContract]
		void PauseScheduler();

		[OperationContract]
		void ResumeScheduler();

		[OperationContract]
		string[] GetMostRecentOutput();
	}
}
