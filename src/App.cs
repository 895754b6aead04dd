using Agilent.AgilentU2741A.Interop;

namespace Example1
{
	public class App
	{
		/// <summary>
		/// COM drivers expect a single-threaded apartment on the calling thread.
		/// </summary>
		[System.STAThread]
		public static void Main(string[] args)
		{
			AgilentU2741A driver = null;

			try
			{
				// Create the Agilent Ivi Tool instance
				driver = new AgilentU2741AClass();

				// Show the driver identification, revision, and vendor
				string id = driver.Identity.Identifier;
				System.Console.WriteLine("Identifier: {0}", id);

				string rev = driver.Identity.Revision;
				System.Console.WriteLine("Revision: {0}", rev);

				string vendor = driver.Identity.Vendor;
				System.Console.WriteLine("Vendor: {0}", vendor);

				// Resource string of a USB instrument; with Simulate=true below, Initialize runs
				// without the hardware attached.
				const string resource = "USB0::2391::18712::6&eaaa50f&0&3::0::INSTR";
				string optionString = "QueryInstrStatus=true, Simulate=true";
				const string driverSetup = "DriverSetup= Model=, Trace=false";
				// Arguments are the resource, no ID query, reset, and one option string: driver
				// options and DriverSetup joined by a comma.
				driver.Initialize( resource, false, true, optionString + "," + driverSetup );
				System.Console.WriteLine("  Driver Initialized");

				
				// Show the instrument model number, firmware revision, and manufacturer
				string model = driver.Identity.InstrumentModel;
				System.Console.WriteLine("InstrumentModel: {0}", model);

				string firmwareRev = driver.Identity.InstrumentFirmwareRevision;
				System.Console.WriteLine("InstrumentFirmwareRevision: {0}", firmwareRev);

				string mfr = driver.Identity.InstrumentManufacturer;
				System.Console.WriteLine("InstrumentManufacturer: {0}\n", mfr);

				// Check for errors until the error query returns no errors

				int errorCode  = -1;
				string errorMsg = null;
				System.Console.WriteLine("");

				// Starting at -1 makes the loop query at least once; a code of 0 means the queue
				// is empty, and every entry read, including the final 0, is printed.
				while(errorCode != 0)
				{
					driver.Utility.ErrorQuery( ref errorCode, ref errorMsg );
					System.Console.WriteLine("ErrorQuery: {0}, {1}", errorCode, errorMsg);
				}
			}		

			// catch any errors from the  driver
			catch(System.Exception ex)
			{
				System.Console.WriteLine( ex.Message );
			}

			finally
			{
				// Close the driver
				if ( driver != null && driver.Initialized == true )
				{
					driver.Close();
					System.Console.WriteLine("  Driver Closed");					
				}
			}

			// Prompt the user to press the enter key
			System.Console.WriteLine("\nDone - Press Enter to Exit");
			System.Console.ReadLine();
		}
	}	
}
