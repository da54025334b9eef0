using System;
using System.Collections.Generic;

namespace Framework.BLL
{
    class Conteudo : ConvencaoBLL
    {
        public List<String> content { get; set; }
        public List<String> controller { get; set; }
        public List<String> img { get; set; }
        public List<String> model { get; set; }
        public List<String> script { get; set; }
        public List<String> view { get; set; }

        public Conteudo()
        {
            content = new List<string>();
            controller = new List<string>();
            img = new List<string>();
            model = new List<string>();
            script = new List<string>();
            view = new List<string>();
            content.Add("content");
            content.Add("Bootstrap");
            content.Add("mine");
            controller.Add("controller");
            img.Add("img");
            img.Add("system");
            img.Add("users");
            model.Add("model");
            model.Add("DAO");
            model.Add("DTO");
            script.Add("script");
            script.Add("Bootstrap");
            script.Add("lib");
            script.Add("mine");
            view.Add("view");
            view.Add("Htmls");
            view.Add("Layout");
            view.Add("Main");

            Console.Write("Diretorios Setados\n");

            Arquivo arquivo = new Arquivo();
            if (arquivo.primeiraVez())
            {
                system("dir");
                Console.Write("Tem certeza que deseja executar o framework neste diretorio? S para continuar\nResposta: ");
                if (!continuar())
                {
                    // Declining ends the whole process with exit code 0 before any folder is made.
                    Environment.Exit(0);
                }else
                {
                    criarDiretorios();
                }            
            }
            system("cls");
        }

        public void criarDiretorios()
        {
            // Twenty passes cover every list, the longest having four entries. An index past a
            // list's end throws ArgumentOutOfRangeException, which is caught below, so each list
            // yields only its own entries.
            for (int i = 0; i < 20; i++)
            {

                // Pass 0 makes the six top-level folders, so later passes have a parent to create
                // subfolders in.
                if (i == 0)
                {
                    cmdDir("mkdir ", content[i], "", "");
                    cmdDir("mkdir ", controller[i], "", "");
                    cmdDir("mkdir ", img[i], "", "");
                    cmdDir("mkdir ", model[i], "", "");
                    cmdDir("mkdir ", script[i], "", "");
                    cmdDir("mkdir ", view[i], "", "");
                }
                else
                {
                    try
                    {
                        if (content[i][0] != 0)
                        {
                            // For i = 1 this produces the single string cd content && mkdir
                            // Bootstrap, keeping both steps in one command.
                            cmdDir("cd", content[0], "mkdir", content[i]);
                            system("cd ..");
                        }
                    }
                    catch (System.ArgumentOutOfRangeException) { }
                    try
                    {
                        if (controller[i][0] != 0)
                        {
                            cmdDir("cd", controller[0], "mkdir", controller[i]);
                            system("cd ..");
                        }
                    }
                    catch (System.ArgumentOutOfRangeException) {   }
                    try
                    {
                        if (img[i][0] != 0)
                        {
                            cmdDir("cd", img[0], "mkdir", img[i]);
                            system("cd ..");
                        }
                    }

                    catch (System.ArgumentOutOfRangeException) {}
                    try
                    {
                        if (model[i][0] != 0)
                        {
                            cmdDir("cd", model[0], "mkdir", model[i]);
                            system("cd ..");
                        }
                    }
                    catch (System.ArgumentOutOfRangeException) {}
                    try
                    {
                        if (script[i][0] != 0)
                        {
                            cmdDir("cd", script[0], "mkdir", script[i]);
                            system("cd ..");
                        }
                    }
                    catch (System.ArgumentOutOfRangeException) {}
                    try
                    {
                        if (view[i][0] != 0)
                        {
                            cmdDir("cd", view[0], "mkdir", view[i]);
                            system("cd ..");
                        }
                    }
                    catch (System.ArgumentOutOfRangeException) {}
                }
            }

        }

        /// <summary>
        /// Joins comando and conteudo with a space. When both second parts are non-empty, it
        /// appends &amp;&amp; and the second pair; for example, mkdir plus img gives mkdir followed
        /// by two spaces and img. The string is echoed, then handed to system.
        /// </summary>
        public void cmdDir(String comando, String conteudo, String comando2, String conteudo2)
        {
            String comandoAdd = comando;
            comandoAdd += " ";
            comandoAdd += conteudo;
            if (comando2 != "" && conteudo2 != "")
            {
                comandoAdd += " && ";
                comandoAdd += comando2 ;
                comandoAdd += " ";
                comandoAdd += conteudo2;
            }
            Console.Write("{0} \n", comandoAdd);
            system(comandoAdd);



        }


    }
}
