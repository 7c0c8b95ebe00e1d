/*
 * Checks three module helpers: an INI file read, edited in memory and written back, the syntax
 * check of tester commands that returns one error code per command form, and the conversion of an
 * RTF report into DOC and PDF files. Each test works on files in the temp folder.
 */
using System.IO;
using Xunit;

public class ModuleTests
{
	[Fact]
	public void Ini_writes_a_key_into_a_new_section_of_an_existing_file()
	{
		string file = Path.GetTempFileName();
		File.WriteAllLines(file, new[] { "[UTIL_ENV]", "VIEW_SPY=ENABLE", "[PRJ]", "NAME=A" });
		myini.INI ini = new myini.INI(file);
		ini.writeINI("PRJ", "DUT", "D1");
		ini.writeINI("MFG_PARAMS", "POW", "-30");
		// Writes stay in memory until saveINI, and the second INI object rereads the file, so both
		// the old sections and the new MFG_PARAMS section must come through the save.
		ini.saveINI();

		myini.INI back = new myini.INI(file);
		Assert.Equal("ENABLE", back.readINI("UTIL_ENV", "VIEW_SPY", ""));
		Assert.Equal("A", back.readINI("PRJ", "NAME", ""));
		Assert.Equal("D1", back.readINI("PRJ", "DUT", ""));
		Assert.Equal("-30", back.readINI("MFG_PARAMS", "POW", ""));
		Assert.Equal("none", back.readINI("MFG_PARAMS", "FREQ", "none"));
	}

	[Theory]
	[InlineData("CONF:RF:FREQ 868.1", 0)]
	[InlineData("CONF:RF:FREQ", 3)]
	[InlineData("CONF:RF:FREQ ", 3)]
	[InlineData("READ:RF:FREQ?", 0)]
	[InlineData("READ:RF:FREQ? ", 5)]
	[InlineData("EXEC:LINK:RUN ", 10)]
	[InlineData("SLEEP 100", 0)]
	[InlineData("SLEEP", 1)]
	[InlineData("RF:FREQ 868.1", -1)]
	[InlineData("5<CONF:RF:POW -30", 0)]
	[InlineData("", 0)]
	public void Tester_command_check_gives_the_error_code_of_each_form(string cmd, int code)
	{
		// From the data: a CONF command without its value gives 3, a READ query followed by a
		// space gives 5, and a command with no known prefix gives -1.
		Assert.Equal(code, Module1.verify_rwc_cmd_2(cmd));
	}

	[Fact]
	public void Report_rtf_becomes_doc_and_pdf_and_the_rtf_is_removed()
	{
		string name = Path.Combine(Path.GetTempPath(), "cert_report_" + System.Guid.NewGuid().ToString("N"));
		File.WriteAllText(name + ".rtf", @"{\rtf1\ansi {\fonttbl{\f0 Calibri;}}\f0 EU868 CERTIFICATION\par 1.1\tab PASS\par}");
		Module1.Create_pdf_doc(name, 2);
		Assert.Contains("EU868 CERTIFICATION", File.ReadAllText(name + ".doc"));
		Assert.StartsWith("%PDF", File.ReadAllText(name + ".pdf"));
		// The RTF tab reaches the PDF text as four spaces.
		Assert.Contains("1.1    PASS", File.ReadAllText(name + ".pdf"));
		Assert.False(File.Exists(name + ".rtf"));

		// When Word cannot save the report (its .doc name is taken by a folder), the .rtf is kept.
		File.WriteAllText(name + ".rtf", @"{\rtf1\ansi EU868 CERTIFICATION\par}");
		File.Delete(name + ".doc");
		Directory.CreateDirectory(name + ".doc");
		Module1.Create_pdf_doc(name, 2);
		Assert.True(File.Exists(name + ".rtf"));
	}
}
