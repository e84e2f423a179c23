// The program's version: FrmCheckUpdate compares it with the server's version.txt and FrmAbout shows it.
[assembly: System.Reflection.AssemblyVersion("1.0.0.0")]
