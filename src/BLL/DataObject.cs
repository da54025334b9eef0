using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework.BLL
{
	class DataObject : ConvencaoBLL
	{
		/// <summary>
		/// Holds the parent model, chosen in heranca or found by name in criarDTO(string). Null
		/// means no extends clause and a constructor that takes only this class's own attributes.
		/// </summary>
		private DataObject herancaClass;
		public string nome { get; set; }
		public List<string> modificador { get; set; }
		public List<string> atributo { get; set; }
		/// <summary>
		/// Stays true while the user answers S after each attribute. Once it is false, further
		/// calls to criarClasse on the same object add no attributes.
		/// </summary>
		private bool continuaAtributos;
		public DataObject(bool menu)
		{
			herancaClass          = null;
			modificador           = new List<string>();
			atributo              = new List<string>();
			continuaAtributos     = true;
			if (menu) this.menu();
		}

		private void menu()
		{
			Console.Write("\nDigite um nome da Classe(DTO)\nNome: ");
			nome = Console.ReadLine();
			Console.WriteLine("O nome da Sua Classe é: {0}DTO", nome);
			criarClasse();
			ConvencaoBLL.system("cls");
			lerClasse();
			criarDTO();

		}

		public void criarClasse()
		{
			while(continuaAtributos)
			{
				continuaAtributos = inserirAtributo();
			}
			// Inheritance is asked about only after all attributes have been entered.
			heranca();
		}
		public bool inserirAtributo()
		{
			// An empty name is retried once inside the loop and again by the loop condition, so
			// the last entry is never empty when it ends; the empty entries are dropped after it.
			do
			{
				Console.Write("\nDigite um nome para o atributo\nNome: ");
				atributo.Add(Console.ReadLine());
				if (Enumerable.Last(atributo) == "")
					atributo.Add(Console.ReadLine());
			}while(Enumerable.Last(atributo) == "");
			atributo.RemoveAll(a => a == "");
			do
			{
				// With msg true, modificadores only prints the numbered menu and returns an empty
				// string, so it adds nothing to the prompt text.
				Console.Write("Digite um Modificador de Acesso para o atributo\n{0}Modificador: ", modificadores(0, true));
				try
				{
				int mod = Int32.Parse(Console.ReadLine());
				modificador.Add(modificadores(mod, false));
						// An out-of-range number maps to an empty string, which keeps the loop
						// going; the empty entries are dropped after it, so the pairing with
						// atributo holds.
						if (Enumerable.Last(modificador) == "")
				{
				mod = Int32.Parse(Console.ReadLine());
				modificador.Add(modificadores(mod, false));
				}
				}catch(FormatException)
				{
					Console.WriteLine("Por favor, digite um valor");
					// Index 10 maps to no modifier, so the empty string added here keeps the loop
					// asking after non-numeric input.
					modificador.Add(modificadores(10, false));
				}
			}while(Enumerable.Last(modificador) == "");
			modificador.RemoveAll(m => m == "");
			Console.Write("\nDeseja colocar mais um atributo a essa classe? S para continuar...\nResposta: ");
			// An answer of S makes criarClasse call this method again; any other answer ends the
			// attribute loop.
			return continuar();
		}

		public void lerClasse()
		{
			// This is a preview only. It shows the parent by name without the DTO suffix that
			// corpoDTO adds, e.g. 'class CarroDTO extends Veiculo'.
			Console.Write("class {0}DTO{2}\n{1}\n", nome, "{", (herancaClass != null ? " extends " + herancaClass.nome : ""));
			Console.Write("\n//Atributos:\n");
			for (int i = 0;i < atributo.Count;i++)
			{
				Console.Write("{0} {1};\n", modificador[i], atributo[i]);
			}
			Console.Write("}\n");
		}

		public void criarDTO()
		{
			bool construtor = false;
			bool getset     = false;
			Console.Write("\nDesejas criar metodo construtor? S para confirmar\nResposta: ");
			if (continuar()) construtor = true;
			Console.Write("\nDesejas criar metodos get e set dos atributos? S para confirmar\nResposta: ");
			if (continuar()) getset = true;
			// Both flags are asked for before anything is generated.
			corpoDTO(construtor, getset);
		}

		/// <summary>
		/// Expected input looks like "Name:Parent(mod attr,mod attr){S;N}"; the part before ':'
		/// becomes the class name, the text up to '(' is looked up as parent, and S/N choose the
		/// two flags. Without ':' the class has no parent, and an attribute without a modifier is
		/// public.
		/// </summary>
		public void criarDTO(string _comando)
		{
			string comando          = _comando;
			string nomeClasse;
			string nomeHeranca;
			List<string> novosAtributos = new List<string>();
			List<string> novosModificadores = new List<string>();
			// Without ':', one is inserted before '('. For example, 'Carro(a,b){S;N}' becomes
			// 'Carro:(a,b){S;N}', so the parent name parses as an empty string.
			if (!comando.Contains(':')) comando = comando.Insert(comando.IndexOf('('), ":");
			nomeClasse              = comando.Split(':')[0].Trim();
			nomeHeranca             = comando.Split(':')[1];
			// The parent name is the text between ':' and the first '(' after it. For
			// 'Carro:Veiculo(private a,b){S;N}' this gives 'Veiculo'.
			nomeHeranca             = nomeHeranca.Substring(0, nomeHeranca.IndexOf('(')).Trim();
			comando                 = comando.Substring(comando.IndexOf('(')+1);
			// Keeps the text between the first '(' and the last ')'. In the example this is
			// 'private a,b', which gives the modifiers private and public for the attributes a and
			// b.
			comando                 = comando.Substring(0, comando.LastIndexOf(')'));
			foreach(var s in comando.Split(','))
			{
				// Each comma-separated entry is "modifier name", or just "name" for a public
				// attribute; spaces around it are dropped.
				string[] partes = s.Trim().Split(' ');
				novosModificadores.Add(partes.Length > 1 ? partes[0] : "public");
				novosAtributos.Add(partes.Last());
			}
			// The flag text is taken from the original command after its '{', with the closing
			// brace blanked out; entries other than S count as N.
			comando = _comando.Replace('}', ' ').Substring(_comando.IndexOf('{') + 1).Trim();
			bool construtor, getset;
			// The first flag, e.g. 'S' in 'S;N', turns on the constructor.
			switch (comando.ToUpper().Split(';')[0])
			{
				case "S":
					construtor = true;
					break;
				case "N":
					construtor = false;
					break;
				default:
					construtor = false;
					break;
			}
			// The second flag turns on the get and set methods.
			switch (comando.ToUpper().Split(';')[1])
			{
				case "S":
					getset = true;
					break;
				case "N":
					getset = false;
					break;
				default:
					getset = false;
					break;
			}
			// The parsed lists replace any attributes the object already held.
			atributo = novosAtributos;
			this.modificador = novosModificadores;
			nome = nomeClasse;
			foreach (var model in new Todo().models)
				if (model.nome == nomeHeranca)
				{
					herancaClass = model;
					break;
				}
			lerClasse();
			corpoDTO(construtor, getset);
			new Todo().escreverTodo(this, true);
		}

		private void corpoDTO(bool construtor, bool getset)
		{
			// The whole PHP class text is built in one string and written once at the end.
			string aux = "<?php\nclass ";
			aux += nome;
			aux += "DTO";
			if (herancaClass != null)
				aux += " extends " + herancaClass.nome + "DTO";
			aux += "\n{\n	//Atributos\n";
			for (int i = 0; i < atributo.Count; i++)
			{
				// Entries that start with a NUL character are skipped in every loop of this
				// method.
				if (atributo[i][0] == '\0')
				{
				}
				else
				{
					aux += "\t";
					aux += modificador[i];
					aux += " $";
					aux += atributo[i];
					aux += ";\n";
				}
			}
			if (construtor || getset)
				aux += "\n	//Metodos\n";
			if (construtor)
			{
				aux += "	//Construtores\n";
				// PHP takes a single __construct: its parameters default to null, so it also
				// serves as the empty constructor.
				if (herancaClass == null)
				{
					aux += "	//Construtor Vázio ou Inicializado\n	";
					aux += "public function __construct(";
					for (int i = 0; i < atributo.Count; i++)
					{
						if (atributo[i][0] == '\0')
						{
						}
						else
						{
							if (i != 0)
							{
								aux += ",";
							}
							aux += "$";
							aux += atributo[i];
							aux += " = null";
						}
					}
					aux += ")\n	{\n";
					for (int i = 0; i < atributo.Count; i++)
					{
						if (atributo[i][0] == '\0')
						{
						}
						else
						{
							aux += "		$this->";
							aux += atributo[i];
							aux += " = $";
							aux += atributo[i];
							aux += ";\n";
						}
					}
					aux += "	}\n";
				}
				// With a parent, the constructor takes the own attributes followed by the
				// parent's, e.g. (a,b) plus parent (c) gives ($a = null,$b = null,$c = null).
				if (herancaClass != null)
				{
					aux += "	//Construtor Vázio ou Inicializado com os atributos da classe pai\n";
					aux += "	public function __construct(";
					for (int i = 0; i < atributo.Count; i++)
					{
						if (atributo[i][0] == '\0')
						{
						}
						else
						{
							if (i != 0)
							{
								aux += ",";
							}
							aux += "$";
							aux += atributo[i];
							aux += " = null";
						}
					}
					for (int i = 0; i < herancaClass.atributo.Count; i++)
					{
						if (herancaClass.atributo[i][0] == '\0')
						{
						}
						else
						{
							if (atributo.Count != 0)
							{
								aux += ",";
							}
							aux += "$";
							aux += herancaClass.atributo[i];
							aux += " = null";
						}
					}
					aux += ")\n	{\n";
					for (int i = 0; i < atributo.Count; i++)
					{
						if (atributo[i][0] == '\0')
						{
						}
						else
						{
							aux += "		$this->";
							aux += atributo[i];
							aux += " = $";
							aux += atributo[i];
							aux += ";\n";
						}
					}
					for (int i = 0; i < herancaClass.atributo.Count; i++)
					{
						if (herancaClass.atributo[i][0] == '\0')
						{
						}
						else
						{
							aux += "		$this->";
							aux += herancaClass.atributo[i];
							aux += " = $";
							aux += herancaClass.atributo[i];
							aux += ";\n";
						}
					}
					aux += "	}\n";
				}
			}
			if (getset)
			{
				aux += "	//Gets e Sets\n";
				for (int i = 0; i < atributo.Count; i++)
				{
					if (atributo[i][0] == '\0')
					{
					}
					else
					{
						// For an attribute named nome this emits setnome($nome) and getnome(). The
						// name is used exactly as written, with no change of case.
						aux += "	public function set";
						aux += atributo[i];
						aux += "($";
						aux += atributo[i];
						aux += ")\n	{\n";
						aux += "		$this->";
						aux += atributo[i];
						aux += " = $";
						aux += atributo[i];
						aux += ";\n	}\n";
						aux += "	public function get";
						aux += atributo[i];
						aux += "()\n	{\n		return $this->";
						aux += atributo[i];
						aux += ";\n	}\n\n";
					}
				}
			}
			aux += "}\n";
			Arquivo arquivo = new Arquivo();
			// For example, the name Carro gives the path model/DTO/CarroDTO.php.
			string path = "model/DTO/";
			path += nome;
			path += "DTO.php";
			arquivo.escreverDados(aux, path, path);

		}

		public void heranca()
		{
			Todo t = new Todo();
			string  herancaInput = "";
			bool invalid         = false;
			if (t.models.Count > 0)
			{
				Console.Write("\nDesejas adicionar herança a essa classe? S para confirmar\nResposta: ");
				if (continuar())
				{
					for (int i = 0; i < t.models.Count; i++)
					{
						Console.WriteLine("Classe: {0}, Indice: {1}", t.models[i].nome, i);
					}
					Console.Write("\nQual classe fará herança com a {0}? Selecione um Indice\nIndice: ", this.nome);
					do
					{
						if (invalid) Console.Write("Por favor, selecione um indice\nIndice: ");
						herancaInput = Console.ReadLine();
						// If the line is empty, one more line is read before it is parsed.
						if (herancaInput == string.Empty) herancaInput = Console.ReadLine();
						try
						{
							// Input that is not a number, or an index outside the list, sets
							// invalid and repeats the prompt. The loop ends only once a model has
							// been picked.
							herancaClass = t.models[Int32.Parse(herancaInput)];
							invalid = false;
						}catch(FormatException)
						{
							invalid = true;
						}catch(ArgumentOutOfRangeException)
						{
							invalid = true;
						}
					}while(invalid);
				}

			}
			else
			{
				Console.WriteLine("Ainda não existem classes para fazer heranca\n\n");
			}
		}
		/// <summary>
		/// With msg true this only prints the numbered menu. Otherwise 0, 1 and 2 map to a
		/// modifier, and any other number maps to an empty string, which the callers take as
		/// invalid input.
		/// </summary>
		public string modificadores(int mod, bool msg)
		{
			if (msg)
			{
				Console.Write("\nModificadores:\n0 - Protected\n1 - Private\n2 - Public\n");
				return "";
			}
			else
			{
				switch(mod)
				{
					case 0:
						return "protected";
					case 1:
						return "private";
					case 2:
						return "public";
					default:
						break;

				}
			}
			return string.Empty;
		}
	}
}
