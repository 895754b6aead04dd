// Stand-in for the instrument driver's interop assembly (no driver, instrument or COM here):
// only the members src/App.cs calls, and a simulated instrument.
using System;

namespace Agilent.AgilentU2741A.Interop
{
	public interface AgilentU2741A
	{
		AgilentU2741AIdentity Identity { get; }
		AgilentU2741AUtility Utility { get; }
		bool Initialized { get; }
		void Initialize(string ResourceName, bool IdQuery, bool Reset, string OptionString);
		void Close();
	}

	public class AgilentU2741AClass : AgilentU2741A
	{
		public AgilentU2741AIdentity Identity { get; } = new AgilentU2741AIdentity();
		public AgilentU2741AUtility Utility { get; } = new AgilentU2741AUtility();
		public bool Initialized { get; private set; }

		public void Initialize(string ResourceName, bool IdQuery, bool Reset, string OptionString)
		{
			// Comma-separated Name=Value driver options; DriverSetup= takes the rest of the string.
			string[] parts = OptionString.Split("DriverSetup=", 2);
			// Unlike the real driver, which with simulation off opens the named instrument
			// resource, this stub never connects: it throws unless the options say Simulate=true,
			// and it ignores IdQuery and Reset.
			if (!bool.TryParse(Option(parts[0], "Simulate"), out bool simulate) || !simulate)
				throw new InvalidOperationException("No instrument at " + ResourceName + " without Simulate=true");

			string model = parts.Length > 1 ? Option(parts[1], "Model") : "";
			Identity.InstrumentModel = model.Length == 0 ? "U2741A" : model;
			Identity.InstrumentFirmwareRevision = "Simulated";
			Identity.InstrumentManufacturer = Identity.Vendor;
			Initialized = true;
		}

		public void Close()
		{
			Initialized = false;
		}

		private static string Option(string options, string name)
		{
			foreach (string option in options.Split(','))
			{
				string[] pair = option.Split('=', 2);
				if (pair[0].Trim() == name)
					return pair.Length > 1 ? pair[1].Trim() : "";
			}
			return "";
		}
	}

	public class AgilentU2741AIdentity
	{
		public string Identifier => "AgilentU2741A";
		public string Revision => "0.1 (stand-in)";
		public string Vendor => "Agilent Technologies";
		public string InstrumentModel { get; internal set; }
		public string InstrumentFirmwareRevision { get; internal set; }
		public string InstrumentManufacturer { get; internal set; }
	}

	public class AgilentU2741AUtility
	{
		// The simulated instrument's error queue is always empty.
		public void ErrorQuery(ref int ErrorCode, ref string ErrorMessage)
		{
			ErrorCode = 0;
			ErrorMessage = "No error";
		}
	}
}
