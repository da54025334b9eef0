using System;
using System.Collections.Generic;

namespace Framework.BLL
{
	class Todo : ConvencaoBLL
	{
		public Arquivo arquivo { get; set; }
		public List<DataObject> controllers { get; set; }
		public List<DataObject> models { get; set; }

		public Todo()
		{
			controllers  = new List<DataObject>();
			models       = new List<DataObject>();
			arquivo      = new Arquivo();
			setarDados();
		}

		private string[] lerTodo()
		{
			string varr      = "";
			string models    = "";
			string conts     = "";
			varr             = arquivo.lerDados("TODO.md");
			varr             = varr.Substring(8);
			models           = varr.Substring(0, varr.IndexOf('-'));
			conts            = varr.Substring(varr.IndexOf(':')+1);
			return new string[2]{models, conts};
		}

		public void escreverTodo(DataObject objeto, bool ismodel)
		{
			string varr;
			string models    = lerTodo()[0];
			string conts     = lerTodo()[1];
			varr             = "-Models:\n" + models + "\n";
			if (ismodel)
				{varr += objeto.nome + "(";
				varr += getModAtributos(objeto);
				varr += ");\n-controllers:\n" + conts;}
			else
				{varr += "-controllers:\n" + conts;
				varr += objeto.nome + "(";
				varr += getModAtributos(objeto);
				varr += ");";}
			arquivo.escreverDados(varr, "TODO.md", "TODO.md");
		}

		/// <summary>
		/// Writes every model back in the form of escreverTodo, keeping the controllers as read.
		/// </summary>
		public void reescreverTodo()
		{
			string varr      = "-Models:\n";
			foreach (var objeto in models)
				varr += objeto.nome + "(" + getModAtributos(objeto) + ");\n";
			varr += "-controllers:\n" + lerTodo()[1];
			arquivo.escreverDados(varr, "TODO.md", "TODO.md");
		}

		/// <summary>
		/// Produces "mod attr,mod attr" in the form that setdata parses back.
		/// </summary>
		private string getModAtributos(DataObject objeto)
		{
			string varr ="";
			for (int i = 0; i< objeto.atributo.Count; i++)
			{
				if (i != 0)varr += ",";
				varr += objeto.modificador[i] + ' ' + objeto.atributo[i];
			}
			return varr;
		}

		public void setarDados()
		{
			setdata(lerTodo()[0], true);
			setdata(lerTodo()[1], false);
		}

		/// <summary>
		/// Each ';'-separated entry must be "Name(mod attr,...)"; an entry without '(' or an
		/// attribute without a space makes parsing throw.
		/// </summary>
		private void setdata(string varr, bool ismodel)
		{
			string[] splitvar = varr.Split(';');
			foreach (var nome in splitvar)
			{
				if (nome != string.Empty)
				{
					DataObject dataObject = new DataObject(false);
					string[] splitsplitvar = nome.Substring(nome.IndexOf('(') +1).Split(',');
					dataObject.nome = nome.Substring(0, nome.IndexOf('('));
					foreach(var atributos in splitsplitvar)
					{
						dataObject.modificador.Add(atributos.Split(' ')[0]);
						dataObject.atributo.Add(atributos.Split(' ')[1].Replace(')', ' ').Replace(';', ' ').Trim());
					}
				if (ismodel) models.Add(dataObject); else controllers.Add(dataObject);
				}
			}
		}
	}
}
