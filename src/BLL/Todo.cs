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
			string texto     = "";
			string textoModels = "";
			string textoControllers = "";
			texto            = arquivo.lerDados("TODO.md");
			// Drops the 8-character '-Models:' header. The models section then runs up to the
			// first '-'.
			texto            = texto.Substring(8);
			textoModels      = texto.Substring(0, texto.IndexOf('-'));
			// The controllers section starts after the ':' of '-controllers:', which is the first
			// colon once the header is gone.
			textoControllers = texto.Substring(texto.IndexOf(':')+1);
			return new string[2]{textoModels, textoControllers};
		}

		public void escreverTodo(DataObject objeto, bool ismodel)
		{
			string texto;
			string textoModels = lerTodo()[0];
			string textoControllers = lerTodo()[1];
			texto            = "-Models:\n" + textoModels + "\n";
			// A model is appended at the end of the models section, and a controller at the end of
			// the file.
			if (ismodel)
				{texto += objeto.nome + "(";
				texto += getModAtributos(objeto);
				texto += ");\n-controllers:\n" + textoControllers;}
			else
				{texto += "-controllers:\n" + textoControllers;
				texto += objeto.nome + "(";
				texto += getModAtributos(objeto);
				texto += ");";}
			arquivo.escreverDados(texto, "TODO.md", "TODO.md");
		}

		/// <summary>
		/// Writes every model back in the form of escreverTodo, keeping the controllers as read.
		/// </summary>
		public void reescreverTodo()
		{
			string texto     = "-Models:\n";
			foreach (var objeto in models)
				texto += objeto.nome + "(" + getModAtributos(objeto) + ");\n";
			texto += "-controllers:\n" + lerTodo()[1];
			arquivo.escreverDados(texto, "TODO.md", "TODO.md");
		}

		private string getModAtributos(DataObject objeto)
		{
			string texto ="";
			for (int i = 0; i< objeto.atributo.Count; i++)
			{
				if (i != 0)texto += ",";
				// For example, the lists (private, public) and (a, b) give 'private a,public b'.
				texto += objeto.modificador[i] + ' ' + objeto.atributo[i];
			}
			return texto;
		}

		public void setarDados()
		{
			setdata(lerTodo()[0], true);
			setdata(lerTodo()[1], false);
		}

		private void setdata(string texto, bool ismodel)
		{
			string[] entradas = texto.Split(';');
			foreach (var entrada in entradas)
			{
				if (entrada != string.Empty)
				{
					DataObject dataObject = new DataObject(false);
					// For the entry 'Carro(private a,public b)', the name is 'Carro'. Each part is
					// split at its spaces, and any leftover ')' or ';' is blanked and trimmed.
					string[] atributosTexto = entrada.Substring(entrada.IndexOf('(') +1).Split(',');
					dataObject.nome = entrada.Substring(0, entrada.IndexOf('('));
					foreach(var atributo in atributosTexto)
					{
						dataObject.modificador.Add(atributo.Split(' ')[0]);
						dataObject.atributo.Add(atributo.Split(' ')[1].Replace(')', ' ').Replace(';', ' ').Trim());
					}
				if (ismodel) models.Add(dataObject); else controllers.Add(dataObject);
				}
			}
		}
	}
}
