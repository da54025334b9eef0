using Xunit;
using static Framework.Tests.Programa;

namespace Framework.Tests
{
	// One first run answered S to everything, read by each test of the setup jobs.
	public class ProjetoCompleto
	{
		public string Pasta = NovaPasta();
		/// <summary>
		/// S to the folder prompt and the three that follow, then base, host, port, user and
		/// password for the DAO; the quote in the password checks escaping.
		/// </summary>
		public ProjetoCompleto() => Rodar(Pasta, "S", "S", "S", "S", "meubanco", "localhost", "3306", "root", "se'nha", "go exit");
	}

	public class SetupTests : IClassFixture<ProjetoCompleto>
	{
		readonly string pasta;
		/// <summary>
		/// xUnit injects the shared fixture, so all these tests read the same folder.
		/// </summary>
		public SetupTests(ProjetoCompleto projeto) => pasta = projeto.Pasta;

		[Fact]
		public void CriaAsPastasESubpastas()
		{
			foreach (var d in new[] { "content/Bootstrap", "content/mine", "controller", "img/system", "img/users", "model/DAO",
				"model/DTO", "script/Bootstrap", "script/lib", "script/mine", "view/Htmls", "view/Layout", "view/Main" })
				Assert.True(Directory.Exists(Path.Combine(pasta, d)), d);
		}

		[Fact]
		public void ImportaBootstrapEBibliotecasReais()
		{
			// The regex requires each file to open with the Bootstrap v4.1.3 banner, so real
			// library content must have been copied.
			foreach (var f in new[] { "content/Bootstrap/bootstrap-grid.min.css", "content/Bootstrap/bootstrap-reboot.min.css",
				"content/Bootstrap/bootstrap.min.css", "script/Bootstrap/bootstrap.bundle.min.js", "script/Bootstrap/bootstrap.min.js" })
				Assert.Matches(@"^/\*!\s+\* Bootstrap [A-Za-z ]*v4\.1\.3", Ler(pasta, f));
			Assert.StartsWith("/*! jQuery v3.3.1", Ler(pasta, "script/lib/jquery-3.3.1.slim.min.js"));
			Assert.Contains("Popper", Ler(pasta, "script/lib/popper.min.js"));
			string layout = Ler(pasta, "view/Layout/LayoutGeral.php");
			Assert.Contains("/content/Bootstrap/bootstrap.min.css", layout);
			Assert.Contains("/script/lib/jquery-3.3.1.slim.min.js", layout);
			Assert.Contains("/script/Bootstrap/bootstrap.bundle.min.js", layout);
		}

		[Fact]
		public void EscreveOsArquivosBasicosDoPhp()
		{
			Assert.Contains("IndexController", Ler(pasta, "index.php"));
			Assert.Contains("RewriteEngine On", Ler(pasta, ".htaccess"));
			Assert.Contains("Exemplo MVC", Ler(pasta, "controller/IndexController.php"));
			Assert.Contains("class IndexView", Ler(pasta, "view/Main/IndexView.php"));
			Assert.Equal("-Models:\n-Controllers:\n", Ler(pasta, "TODO.md"));
			Assert.True(File.Exists(Path.Combine(pasta, "img/system/favicon.ico")));
		}

		[Fact]
		public void DaoGuardaOsDadosDigitados()
		{
			string dao = Ler(pasta, "model/DAO/DAO.php");
			Assert.Contains("'mysql:dbname=meubanco;host=localhost;port=3306;'", dao);
			Assert.Contains("$user = 'root';", dao);
			// The single quote in se'nha is escaped with a backslash inside the PHP string.
			Assert.Contains(@"$password = 'se\'nha';", dao);
		}

		[Fact]
		public void RespostaNaoAoDiretorioNaoCriaNada()
		{
			string vazia = NovaPasta();
			// Answering N to the first question ends the program without go exit and leaves the
			// folder empty.
			Rodar(vazia, "N");
			Assert.Empty(Directory.EnumerateFileSystemEntries(vazia));
			// A listing larger than the pipe buffer is read while dir runs.
			for (int i = 0; i < 1000; i++) File.Create(Path.Combine(vazia, $"arquivo_de_nome_comprido_para_a_listagem_{i}")).Dispose();
			Rodar(vazia, "N");
			// Still exactly the 1000 files, so the N answer added nothing.
			Assert.Equal(1000, Directory.EnumerateFileSystemEntries(vazia).Count());
		}

		[Fact]
		public void SemBootstrapSemBibliotecasESemDao()
		{
			string outra = NovaPasta();
			// S to the folders and N to the three questions that follow.
			Rodar(outra, "S", "N", "N", "N", "go exit");
			Assert.False(File.Exists(Path.Combine(outra, "script/lib/popper.min.js")));
			Assert.DoesNotContain("<script", Ler(outra, "view/Layout/LayoutGeral.php"));
			Assert.DoesNotContain("<link rel='stylesheet'", Ler(outra, "view/Layout/LayoutGeral.php"));
			// With the DAO question refused, the connection string and password are written with
			// empty values.
			Assert.Contains("'mysql:dbname=;host=;port=;'", Ler(outra, "model/DAO/DAO.php"));
			Assert.Contains("$password = '';", Ler(outra, "model/DAO/DAO.php"));
		}
	}
}
