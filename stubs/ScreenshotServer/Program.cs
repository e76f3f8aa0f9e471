// Stand-in for the game's screenshot server: listens on 127.0.0.1 (port and folder from its
// arguments, with defaults) and saves the file of each form posted to the upload address under
// its own name in the folder.
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

string port = args.Length > 0 ? args[0] : "8765";
string folder = args.Length > 1 ? args[1] : "screenshots";
WebApplication app = WebApplication.Create();
app.MapPost("/screenshot/upload_screnshot.php", async (HttpRequest request) =>
{
	IFormFile file = (await request.ReadFormAsync()).Files["file"];
	Directory.CreateDirectory(folder);
	using (FileStream saved = File.Create(Path.Combine(folder, Path.GetFileName(file.FileName))))
	{
		await file.CopyToAsync(saved);
	}
	return "saved " + file.FileName;
});
app.Run("http://127.0.0.1:" + port);
