using System;

namespace Framework.BLL
{
    partial class ConvencaoBLL
    {
        /// <summary>
        /// Returns the index of the first match of caractere. It also returns 0 when there is no
        /// match, so a miss looks the same as a match at index 0: "ab:c" with ':' gives 2, and
        /// "abc" with ':' gives 0.
        /// </summary>
        public int procurarChar(string msg, char caractere)
        {
            int toReturn = 0;
            for (int index = 0; index < msg.Length; index++)
            {
                if (msg[index] == caractere)
                {
                    toReturn = index;
                    break;
                }
            }
            return toReturn;
        }
        public void menuInicial()
        {
            // The new Conteudo object is discarded, so only its constructor's effects matter here.
            new Conteudo();
            Arquivo baseArquivo = new Arquivo();
            baseArquivo.menu();
            menuIntermediario();
        }
        public void menuIntermediario()
        {
            Console.Clear();
            Console.WriteLine("\t\t\tBem vindo ao Framework {0}\n", "airmobss");
            Console.Write("Para fazer comandos rapidos digite \"go fstr\" ou\nAdicionar Classe digite \"go cclass\" ou\nAtualizar classe \"go uclass\"\nFinalizar programa \"go exit\"\n\n>>");
            string comandos;
            do
            {
                // At end of input ReadLine returns null, and cmd.ToLower() in comandos throws on
                // it.
                comandos = Console.ReadLine();
                this.comandos(comandos);
            } while (comandos.ToLower() != "go exit");

        }
        private void comandos(string cmd)
        {

            // Only the switch cases ignore case; the prefix checks in default use cmd as typed, so
            // "UDAO x" is reported as invalid.
            switch (cmd.ToLower())
            {
                case "go fstr":
                    Console.WriteLine("Para criar classes, se não tive heranca só deixar em branco, se tiver, procurá o nome  da Classe, se não achar não será adicionado a heranca\nModificadores são opcionais, se não for escrito nada, será considerado public\n");
                    Console.Write("cclass NomeDaClasse : Heranca (modificador0 atributo0,modificador1 atributo1,...,modificadorN atributoN) {construtor = S;get e set = S;} \n\tFicaria {S;S} ou {S;N} ou {N;S} ou {N;N}\n\tExemplo:cclass Reporter:User(public agencia){s;s}\n");
                    Console.WriteLine("Para mudar configurações no DAO de Conexao\nudao db_nome,host,port,user,password");
                    break;

                case "go cclass":
                    this.menuClasse();
                    Console.Clear();
                    // The recursive "help" call prints the menu and its own ">>" before this call
                    // prints its final ">>".
                    this.comandos("help");

                    break;
                case "go uclass":
                    if (this.menuAtualizar())
                    {
                        Console.Clear();
                        this.comandos("help");
                    }
                    break;
                case "go exit":
                    Console.WriteLine("Saindo...");
                    // Exit ends the process, so neither the break nor the loop condition in
                    // menuIntermediario is reached.
                    System.Environment.Exit(0);
                    break;
                case "go dao":
                    new Arquivo().criarDAO(true, "");
                    Console.Clear();
                    this.comandos("help");
                    break;
                case "help":
                case "ajuda":
                    Console.Write("Para fazer comandos rapidos digite \"go fstr\" ou\nAdicionar Classe digite \"go cclass\" ou\nAtualizar classe \"go uclass\"\nFinalizar programa \"go exit\"\n\n");
                    break;
                default:
                    if(cmd.StartsWith("udao "))
                    {
                        // Everything after the five-character prefix is passed on, so "udao
                        // db,h,1,u,p" sends "db,h,1,u,p".
                        new Arquivo().criarDAO(true,cmd.Substring(5));
                    }
                    else
                    {
                        if(cmd.StartsWith("cclass "))
                        {
                            DataObject dto = new DataObject(false);
                            dto.criarDTO(cmd.Substring(7).Trim());
                            // This break leaves the switch and skips the invalid-command message,
                            // but the closing prompt still prints.
                            break;
                        }
                        // Echoes at most the first six characters, so "listar tudo" prints
                        // "listar".
                        Console.WriteLine(cmd.Length > 6 ? cmd.Substring(0, 6) : cmd);
                        Console.WriteLine("Comando Inválido:");
                    }
                    break;
                    
            }
            Console.Write(">>");
        }
        public void menuClasse()
        {
            bool isTrue = true;
            do
            {

                DataObject classe = new DataObject(true);
                Todo todo = new Todo();
                todo.escreverTodo(classe, true);
                Console.Write("Desejas colocar mais uma classe? S para confirmar\nResposta:");
                // The ?? "" treats end of input as "no"; any answer beginning with S or s adds
                // another class.
                if ((Console.ReadLine() ?? "").ToUpper().StartsWith("S"))
                {
                    
                    isTrue = true;
                }
                else
                {
                    isTrue = false;
                }
            } while (isTrue);
        }
        /// <summary>
        /// Updates a class recorded in TODO.md with the steps of a new class after its name, then
        /// writes its DTO and TODO.md again; returns false when there is no class to update.
        /// </summary>
        public bool menuAtualizar()
        {
            Todo todo = new Todo();
            // Returning false tells comandos not to clear the screen or reprint help.
            if (todo.models.Count == 0)
            {
                Console.WriteLine("Ainda não existem classes para fazer heranca\n\n");
                return false;
            }
            for (int i = 0; i < todo.models.Count; i++)
            {
                Console.WriteLine("Classe: {0}, Indice: {1}", todo.models[i].nome, i);
            }
            DataObject classe = null;
            do
            {
                Console.Write("\nQual classe desejas atualizar? Selecione um Indice\nIndice: ");
                // Non-numeric input and indexes outside the list are both swallowed, so the prompt
                // repeats until a valid index is given.
                try
                {
                    classe = todo.models[Int32.Parse(Console.ReadLine())];
                }
                catch (FormatException) { }
                catch (ArgumentOutOfRangeException) { }
            } while (classe == null);
            classe.criarClasse();
            ConvencaoBLL.system("cls");
            classe.lerClasse();
            classe.criarDTO();
            todo.reescreverTodo();
            return true;
        }
            /// <summary>
            /// Both ends are inclusive, unlike String.Substring: ("abcdef", 1, 3) gives "bcd". A
            /// posinicial greater than posfinal gives "", and a posfinal past the end throws.
            /// </summary>
            public string substring(string texto, int posinicial, int posfinal)
            {
                String trecho = "";
                for (int ii = posinicial; ii <= posfinal; ii++)
                {
                    trecho += texto[ii];
                }

                return trecho;
            }
    }
}
