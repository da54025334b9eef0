/*
 * Generates the starter files of a PHP MVC project in the working directory, only on a first run.
 * menu asks about Bootstrap and the jQuery and Popper libraries and records each confirmed import
 * in a flag. It then writes the PHP base files and finally DAO.php. phpBasics reads both flags to
 * choose the layout, so both questions must be answered before it runs. Every file goes through
 * escreverDados, with paths relative to the working directory.
 */
using Framework.Model;
using System;
using System.IO;

namespace Framework.BLL
{
    class Arquivo : ConvencaoBLL
    {
        /// <summary>
        /// Both flags start false and are set only by menu after a confirmed import; phpBasics
        /// combines them to pick the layout template.
        /// </summary>
        private Boolean bootstrapImported = false;
        private Boolean bibliotecaImported = false;

        public Arquivo()
        {

        }


        public void menu()
        {
            if (primeiraVez())
            {
                Console.Clear();
                Console.Write("Deseja importar o Bootstrap para este projeto? S para confirmar\nResposta: ");
                if (continuar())
                {
                    bootstrap();
                    bootstrapImported = true;
                }
                Console.Clear();
                Console.Write("Deseja importar o Bibliotecas jQuery e Popper para este projeto? S para confirmar (Algumas funcionalidades do Bootstrap nao funcionam sem elas)\nResposta: ");
                if (continuar())
                {
                    libs();
                    bibliotecaImported = true;
                }
                Console.Clear();
                Console.Write("\nSerao importados os arquivos basicos de funcionamento do PHP MVC, aguarde uns instantes...\n");
                // Must come after both import questions, since the layout it writes depends on the
                // two flags set above.
                phpBasics();
                Console.Clear();
                Console.WriteLine("Deseja definir os dados do banco de dados?S para confirmar\nResposta: ");
                // An empty fast string makes criarDAO prompt for each field on a yes; on a no it
                // still writes DAO.php, with every connection value empty.
                criarDAO(continuar(), "");
               
                Console.Clear();

            }




        }

        public void bootstrap()
        {
            Console.Write("Importando...\n");
            // Targets content/Bootstrap and script/Bootstrap; if those folders do not exist,
            // escreverDados prints the DirectoryNotFoundException instead of writing.
            escreverDados(bootstrapArray(true, 0), "content/Bootstrap/bootstrap-grid.min.css", "bootstrap-grid.min.css");
            escreverDados(bootstrapArray(true, 1), "content/Bootstrap/bootstrap-reboot.min.css", "bootstrap-reboot.min.css");
            escreverDados(bootstrapArray(true, 2), "content/Bootstrap/bootstrap.min.css", "bootstrap.min.css");
            escreverDados(bootstrapArray(false, 0), "script/Bootstrap/bootstrap.bundle.min.js", "bootstrap.bundle.min.js");
            escreverDados(bootstrapArray(false, 1), "script/Bootstrap/bootstrap.min.js", "bootstrap.min.js");
            Console.Write("\nBootstrap importado com Sucesso!\n\n");

        }

        public void phpBasics()
        {
            Console.Write("Importando...\n");
            escreverDados(phpArray(0), "index.php", "index.php");
            escreverDados("-Models:\n-Controllers:\n", "TODO.md", "TODO.md");
            escreverDados(phpArray(1), ".htaccess", ".htaccess");
            escreverDados(phpArray(2), "controller/IndexController.php", "IndexController.php");
            escreverDados(phpArray(3), "view/Main/IndexView.php", "IndexView.php");
            // Example: Bootstrap imported but libraries declined takes the second branch and
            // writes phpArray(6); neither imported falls through to phpArray(7).
            if (bootstrapImported && bibliotecaImported)
            {
                escreverDados(phpArray(4), "view/Layout/LayoutGeral.php", "LayoutGeral.php");

            }
            else if (bootstrapImported && !bibliotecaImported) { escreverDados(phpArray(6), "view/Layout/LayoutGeral.php", "LayoutGeral.php"); }
            else if (!bootstrapImported && bibliotecaImported) { escreverDados(phpArray(5), "view/Layout/LayoutGeral.php", "LayoutGeral.php"); }
            else { escreverDados(phpArray(7), "view/Layout/LayoutGeral.php", "LayoutGeral.php"); }
            escreverDados("", "img/system/favicon.ico", "favicon.ico");


        }

        public void libs()
        {
            Console.Write("Importando...\n");
            escreverDados(libsArray(0), "script/lib/jquery-3.3.1.slim.min.js", "jquery-3.3.1.slim.min.js");
            escreverDados(libsArray(1), "script/lib/popper.min.js", "popper.min.js");
            Console.Write("\nBibliotecas importadas com Sucesso!\n\n");

        }

        /// <summary>
        /// Creates or overwrites the file at caminho (append is false) and writes msg; nome appears
        /// only in console messages. A missing parent folder raises DirectoryNotFoundException,
        /// which is caught and printed rather than thrown.
        /// </summary>
        public void escreverDados(String msg, String caminho, String nome)
        {
            try
            {
                // Create a new file     
                StreamWriter sw = new StreamWriter(caminho, false);
                // Add some text to the file    
                try
                {
                   
                    Console.Write("\n{0} criado com sucesso\n", nome);
                    sw.Write(msg);
                }
                catch (Exception)
                {
                    Console.Write("Nao foi possivel criar o arquivo\n\n");
                }

                sw.Close();

            }
            catch (DirectoryNotFoundException ep)
            {
                Console.Write("NãoFunfou {0}",ep);
            }

        }

        /// <summary>
        /// Reads the whole file, joining lines with no separator, so lines a and b give ab. A
        /// missing file prints a message and returns the empty string.
        /// </summary>
        public String lerDados(String caminho)
        {
            StreamReader sr = null;
            String arquivo = "";
            try
            {
                sr = new StreamReader(caminho);
                while (!sr.EndOfStream)
                {
                    arquivo += sr.ReadLine();
                }
            }
            catch (FileNotFoundException)
            {
                Console.Write("Arquivo nao pode ser aberto\n");
            }
            if (sr != null)
            {
                sr.Close();
            }
            return arquivo;
        }

        /// <summary>
        /// Fills a DAO and writes its PHP to model/DAO/DAO.php. A non-empty fast is split on commas
        /// as name, host, port, user, password; for example, loja,localhost,3306,root,x gives port
        /// 3306. It needs at least five parts.
        /// </summary>
        public void criarDAO(Boolean preencher, String fast)
        {
            String[] dados;
            DAO dao = new DAO();
            system("cls");
            if (preencher)
            {
                if (fast != "")
                {
                    dados = fast.Split(',');
                    dao.db_name = dados[0];
                    dao.host = dados[1];
                    dao.port = dados[2];
                    dao.user = dados[3];
                    dao.password = dados[4];
                    
                } 
                else
                {
                    Console.Write("\n\tDefinição do dados do Servidor(Banco de Dados / BD) em MySQL : PDO\n\n");
                    Console.Write("\nDigite o nome do banco de dados(database):\nNome: ");
                    dao.db_name = Console.ReadLine();
                    Console.Write("\nDigite o nome do Host do servidor do BD(exemplo localhost):\nNome: ");
                    dao.host = Console.ReadLine();
                    Console.Write("\nDigite o número da porta de acesso ao servidor do BD:\nNome: ");
                    dao.port = Console.ReadLine();
                    Console.Write("\nDigite o nome usuário de acesso ao BD:\nNome: ");
                    dao.user = Console.ReadLine();
                    Console.Write("\nDigite a senha de acesso ao BD:\nNome: ");
                    dao.password = Console.ReadLine();
                }

            }
            escreverDados(dao.gerarDAO(), "model/DAO/DAO.php", "DAO.php");
        }


        public Boolean primeiraVez()
        {
            try
            {
                StreamReader sr = new StreamReader("TODO.md");
                sr.Close();
                return false;
            }
            catch (FileNotFoundException)
            {
                return true;
            }
        }
    }

}
