using System.Diagnostics;
using Framework.BLL;
using Xunit;

namespace Framework.Tests
{
	// Runs the built program as a user does: in its own folder, with the answers typed on stdin
	// and comspec pointing at the repo's stubs/cmd.
	static class Programa
	{
		static readonly string Cmd = Path.Combine(Raiz(new DirectoryInfo(AppContext.BaseDirectory)), "stubs", "cmd");

		static string Raiz(DirectoryInfo pasta) =>
			File.Exists(Path.Combine(pasta.FullName, "stubs", "cmd")) ? pasta.FullName : Raiz(pasta.Parent);

		public static string NovaPasta() => Directory.CreateTempSubdirectory("framework-").FullName;

		// A folder that a first run has already set up, as far as the command loop needs.
		public static string PastaComTodo(string todo)
		{
			string pasta = NovaPasta();
			Directory.CreateDirectory(Path.Combine(pasta, "model", "DAO"));
			Directory.CreateDirectory(Path.Combine(pasta, "model", "DTO"));
			File.WriteAllText(Path.Combine(pasta, "TODO.md"), todo);
			return pasta;
		}

		public static string Rodar(string pasta, params string[] linhas)
		{
			var info = new ProcessStartInfo("dotnet")
			{
				WorkingDirectory = pasta,
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
			};
			info.ArgumentList.Add(typeof(ConvencaoBLL).Assembly.Location);
			info.Environment["comspec"] = Cmd;
			using var processo = Process.Start(info);
			processo.StandardInput.Write(string.Join("\n", linhas) + "\n");
			processo.StandardInput.Close();
			var saida = processo.StandardOutput.ReadToEndAsync();
			var erro = processo.StandardError.ReadToEndAsync();
			bool terminou = processo.WaitForExit(60000);
			if (!terminou) processo.Kill(true);
			Assert.True(terminou, "o programa não terminou");
			Assert.True(processo.ExitCode == 0 && erro.Result == "", erro.Result + saida.Result);
			return saida.Result;
		}

		public static string Ler(string pasta, string caminho) => File.ReadAllText(Path.Combine(pasta, caminho));
	}
}
