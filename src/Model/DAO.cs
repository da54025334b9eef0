/*
 * Holds MySQL connection settings and renders them into the PHP source of an abstract DAO class
 * that opens a PDO connection in its constructor. Arquivo.criarDAO sets the values, which default
 * to empty strings and pass through escaparPhp before being placed in single-quoted PHP literals.
 */
using System;

namespace Framework.Model
{
    class DAO
    {
        public String db_name { get; set; }
        public String host { get; set; }
        public String port { get; set; }
        public String user { get; set; }
        public String password { get; set; }

        /// <summary>
        /// Empty defaults let an unfilled DAO still render as empty quoted PHP strings.
        /// </summary>
        public DAO()
        {
            this.db_name = "";
            this.host = "";
            this.port = "";
            this.user = "";
            this.password = "";
        }

        /// <summary>
        /// Builds the DSN as mysql:dbname=loja;host=localhost;port=3306; for those inputs. PHP
        /// subclasses must supply select, whose rows need codigo and nome for selectBox, and
        /// insertUpdateDelete.
        /// </summary>
        public string gerarDAO()
        {
            string arquivoDao = "<?php\n" +
                " /*\n\tDATA ACCESS OBJETO\n\t- Classe de acesso a camada de dados (banco)\n" +
                " */\n" +
                "abstract class DAO{\n\n" +
                    "\tprotected $connector;\n" +
                    "\tprotected $retornos;\n" +
                    " \t//construtor da classe, iniciando tudo que precisar do banco de dados\n" +
                    "\tpublic function __construct(){\n " +
                        "\t\t// Criando Conexão\n " +
                        "\t\t$dsn = 'mysql:dbname=" + escaparPhp(this.db_name) + ";host=" + escaparPhp(this.host) + ";port=" + escaparPhp(this.port) + ";';\n " +
                        "\t\t$user = '" + escaparPhp(this.user) + "';\n " +
                        "\t\t$password = '" + escaparPhp(this.password) + "';\n" +
                        "\t\t$this->connector = new PDO($dsn, $user, $password);\n" +
                        "\t\t$this->connector->setAttribute(PDO::ATTR_ERRMODE, PDO::ERRMODE_EXCEPTION);\n" +
                        "\t\t$this->connector->exec(\"SET CHARACTER SET utf8\");\n" +
                        " \t\t$retornos = [];\n " +
                    "\t}\n" +

                    " \t//Método que retorna uma combobox generica da classe que estiver sendo instanciada" +
                    "\n\tpublic function selectBox()\n" +

                        " \t{\n" +

                            "\t\t$select = \"\";\n" +
                            "\t\tforeach($this->select() as $dados)\n" +
                            "\t\t{\n" +
                                " \t\t\t$select .= \"<option value='\".$dados->codigo.\"'>\".$dados->nome.\"</option>\";\n" +
                            " \t\t}\n" +
                            " \t\t$select .= \"\";\n" +
                            " \t\treturn $select;\n" +

                        " \t}\n" +

                    " \t// Métodos que devem ser implementados na classe que fizer herança" +
                    "\n \tabstract public function select();" +
                    "\n\tabstract public function insertUpdateDelete($crud);" +
                    "\n }\n";
            return arquivoDao;
        }

        /// <summary>
        /// Backslashes are escaped first so those added before quotes are not doubled: a\b' becomes
        /// a\\b\'. Null is returned unchanged.
        /// </summary>
        private static string escaparPhp(string valor)
        {
            if (valor == null)
            {
                return valor;
            }
            return valor.Replace("\\", "\\\\").Replace("'", "\\'");
        }
    }
}
