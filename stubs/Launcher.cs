// Stand-in for Silverlight's launcher: starts ElevatedMode out of browser, or with --in-browser in a page.
#:project ../src/ElevatedMode.csproj
System.Windows.Host.Run(new ElevatedMode.App(), !args.Contains("--in-browser"));
