/*
 * Runs App.Main with console output captured and one empty input line, then checks that each
 * expected line appears anywhere in the output, ignoring order and the values after "Revision: "
 * and "Vendor: ".
 */
using System;
using System.IO;
using Xunit;

public class AppTests
{
	[Fact]
	public void MainShowsIdentitiesEmptiesErrorQueueAndClosesSimulatedInstrument()
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Console.SetIn(new StringReader(Environment.NewLine));

		Example1.App.Main(new string[0]);

		foreach (string line in new[] { "Identifier: AgilentU2741A", "Revision: ", "Vendor: ", "  Driver Initialized",
			"InstrumentModel: U2741A", "ErrorQuery: 0, No error", "  Driver Closed", "Done - Press Enter to Exit" })
			Assert.Contains(line, output.ToString());
	}
}
