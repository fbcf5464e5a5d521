using System;
using DRARAVAN.Distribution;
static class Program { static void Main(string[] args) { Console.WriteLine(new NORSANEXLicenseServices(Guid.NewGuid()).GetServerTime()); } }
