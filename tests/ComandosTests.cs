using Xunit;
using static Framework.Tests.Programa;

namespace Framework.Tests
{
	public class ComandosTests
	{
		const string TodoVazio = "-Models:\n-Controllers:\n";

		[Fact]
		public void SegundaExecucaoVaiDiretoAoLacoDeComandos()
		{
			string pasta = NovaPasta();
			// A first run with S for the folders and N to the next three questions; a second run
			// in the same folder must then skip the setup prompt.
			Rodar(pasta, "S", "N", "N", "N", "go exit");
			string saida = Rodar(pasta, "help", "go fstr", "qualquer coisa", "udao db,host,1,u,p\\", "go exit");
			Assert.DoesNotContain("Tem certeza", saida);
			Assert.Contains("Bem vindo ao Framework", saida);
			Assert.Contains("Exemplo:cclass Reporter:User(public agencia){s;s}", saida);
			Assert.Contains("qualqu\nComando Inválido:", saida);
			Assert.EndsWith("Saindo...\n", saida);
			string dao = Ler(pasta, "model/DAO/DAO.php");
			Assert.Contains("'mysql:dbname=db;host=host;port=1;'", dao);
			// The typed password p\ is written into the single-quoted PHP string with its
			// backslash doubled.
			Assert.Contains(@"$password = 'p\\';", dao);

			// go dao asks for base, host, port, user and password one per line, and overwrites the
			// DAO that udao wrote.
			Rodar(pasta, "go dao", "b2", "h2", "2", "u2", "p2", "go exit");
			Assert.Contains("'mysql:dbname=b2;host=h2;port=2;'", Ler(pasta, "model/DAO/DAO.php"));
			Assert.Contains("$user = 'u2';", Ler(pasta, "model/DAO/DAO.php"));
		}

		[Fact]
		public void GoCclassCriaDuasClassesComErrosDeDigitacao()
		{
			string pasta = PastaComTodo(TodoVazio);
			// The 9 and the blank line are the typing errors. The assertions hold only if the
			// program asks again after each, leaving nome public (2), email protected (0) and
			// agencia private (1).
			Rodar(pasta, "go cclass",
				"User", "nome", "9", "2", "S", "", "email", "0", "N", "N", "S", "S",
				"Reporter", "agencia", "1", "N", "S", "0", "S", "S", "N", "go exit");
			string user = Ler(pasta, "model/DTO/UserDTO.php");
			Assert.Contains("class UserDTO\n{\n\t//Atributos\n\tpublic $nome;\n\tprotected $email;\n", user);
			Assert.Contains("\tpublic function setemail($email)\n", user);
			Assert.DoesNotContain("__construct", user);
			Assert.EndsWith("\n}\n", user);
			string reporter = Ler(pasta, "model/DTO/ReporterDTO.php");
			Assert.Contains("class ReporterDTO extends UserDTO\n{\n\t//Atributos\n\tprivate $agencia;\n", reporter);
			Assert.Contains("public function __construct($agencia = null,$nome = null,$email = null)", reporter);
			// Splitting on the constructor header and skipping the first piece leaves one piece
			// per constructor, so Single means exactly one.
			Assert.Single(reporter.Split("function __construct").Skip(1));
			Assert.Contains("\tpublic function getagencia()\n", reporter);
			Assert.EndsWith("\n}\n", reporter);
			Assert.Contains("User(public nome,protected email);", Ler(pasta, "TODO.md"));
			Assert.Contains("Reporter(private agencia);", Ler(pasta, "TODO.md"));
		}

		[Fact]
		public void CclassRapidoHerdaDaClasseDoTodo()
		{
			string pasta = PastaComTodo("-Models:\nUser(public nome);\n-Controllers:\n");
			Rodar(pasta, "cclass Gerente:User(public setor,private nivel){s;n}", "go exit");
			string gerente = Ler(pasta, "model/DTO/GerenteDTO.php");
			Assert.Contains("class GerenteDTO extends UserDTO\n{\n\t//Atributos\n\tpublic $setor;\n\tprivate $nivel;\n", gerente);
			Assert.Contains("public function __construct($setor = null,$nivel = null,$nome = null)", gerente);
			Assert.DoesNotContain("function get", gerente);
			Assert.EndsWith("\n}\n", gerente);
			Assert.Contains("User(public nome);", Ler(pasta, "TODO.md"));
			Assert.Contains("Gerente(public setor,private nivel);", Ler(pasta, "TODO.md"));
		}

		[Fact]
		public void CclassRapidoSemPaiNoTodoNaoHerda()
		{
			string pasta = PastaComTodo(TodoVazio);
			Rodar(pasta, "cclass Solto:Nada(private x){n;s}", "cclass Livre(y, private z){s;n}", "go exit");
			string solto = Ler(pasta, "model/DTO/SoltoDTO.php");
			Assert.StartsWith("<?php\nclass SoltoDTO\n{", solto);
			Assert.Contains("\tpublic function getx()\n", solto);
			string livre = Ler(pasta, "model/DTO/LivreDTO.php");
			Assert.StartsWith("<?php\nclass LivreDTO\n{\n\t//Atributos\n\tpublic $y;\n\tprivate $z;\n", livre);
			Assert.Single(livre.Split("function __construct").Skip(1));
			Assert.Contains("public function __construct($y = null,$z = null)", livre);
			Assert.Contains("Livre(public y,private z);", Ler(pasta, "TODO.md"));
		}

		[Fact]
		public void GoUclassAtualizaAClasseNoLugar()
		{
			string pasta = PastaComTodo("-Models:\nProduto(public nome);\nCategoria(private titulo);\n-Controllers:\n");
			string saida = Rodar(pasta, "go uclass", "2", "x", "0", "preco", "2", "N", "N", "N", "N", "go exit");
			// The question appears three times: 2 and x are rejected with two classes listed, then
			// 0 picks Produto.
			Assert.Equal(3, saida.Split("Qual classe desejas atualizar?").Length - 1);
			// The whole file is compared, so Categoria and the line order must stay as they were.
			Assert.Equal("-Models:\nProduto(public nome,public preco);\nCategoria(private titulo);\n-controllers:\n", Ler(pasta, "TODO.md"));
			Assert.Contains("\tpublic $nome;\n\tpublic $preco;\n", Ler(pasta, "model/DTO/ProdutoDTO.php"));
		}
	}
}
