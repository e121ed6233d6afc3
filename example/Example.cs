/*
 * Opens the interface, then closes it twice and prints each close result.
 */
#:project ../src/TeldeRo.csproj
using TeldeRo;

using (var api = new GalmerexSpruceApi())
{
    api.EnsureOpened();
    Console.WriteLine(api.CloseInterface());
    Console.WriteLine(api.CloseInterface());
}
