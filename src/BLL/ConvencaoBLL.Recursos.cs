using System;
using System.Diagnostics;

namespace Framework.BLL
{
	partial class ConvencaoBLL
	{

		/// <summary>
		/// metodo phpArray que usa switch-case para retornar codigos php
		/// </summary>

		public string phpArray(int pos)
		{
			switch(pos)
			{
				// Slot 0 is the front-controller script. With no query parameters it calls
				// IndexController::principal. Otherwise it builds '<controller>Controller' from
				// the controller parameter, with basename stripping any directory part, and calls
				// the method parameter on it. It runs three checks in order: the file must exist
				// under controller/, the class must be declared after the include, and the method
				// must be a callable string. The first check that fails answers 404 and stops the
				// script.
				case 0:
					return @"<?php 
//Router
$controller = """";
$method = """";
define('ROOT_PATH', dirname(__FILE__));
if(sizeof($_GET) == 0){
	$controller = ""IndexController"";
	$method = ""principal"";
}else{
	$controller = basename((string)$_GET['controller']).""Controller"";
	$method     = $_GET['method'];
}
//print_r(array($controller,$method)exit(
$arquivo = ""controller/"".$controller."".php"";
if(!is_file($arquivo)){
	http_response_code(404);
	exit;
}
include_once $arquivo;
if(!class_exists($controller, false)){
	http_response_code(404);
	exit;
}
$controller = new $controller();
if(!is_string($method) || !is_callable(array($controller, $method))){
	http_response_code(404);
	exit;
}
$controller->$method(); 
?>
";
				// Slot 1 is Apache rewrite configuration. A path that matches no directory, file
				// or symbolic link and has exactly two segments is rewritten. For example,
				// 'Exemplo/Index' becomes index.php?controller=Exemplo&method=Index. QSA keeps the
				// original query string and L ends the rule set. The 404 rule stays commented out
				// in the text, which leaves unknown controllers to the 404 checks of slot 0.
				case 1:
					return @"RewriteEngine On
#Tenta achar pasta
RewriteCond %{REQUEST_FILENAME} !-d
#Tenta achar arquivo
RewriteCond %{REQUEST_FILENAME} !-f
#Link simbólico
RewriteCond %{REQUEST_FILENAME} !-l
# pega o que estiver no final da url
#FormularioController/cadastrar e
# atribui Ex:
# a=FormularioController
# b=cadastrar
# Essas variáveis serão visíveis
# dentro de $_GET
# echo $_GET['controller']; // ""FormularioController""
# echo $_GET['method']; // ""cadastrar""
RewriteRule ^([^/]+)/([^/]+)$ index.php?controller=$1&method=$2 [QSA,L]
#caso não encontre, executa 404
# OBS: está aqui mas vamos fazer via controller
#RewriteRule .? /404.php [L]
";
				// Slot 2 is the controller that slot 0 falls back to when no parameters are given.
				// It includes the view of slot 3 from view/Main/IndexView.php and renders a
				// heading through it.
				case 2:
					return @"<?php
/*incluindo o arquivo da View referente ao Index*/
include_once ""view/Main/IndexView.php"";

class IndexController{
	public function principal(){
		$indexPage = new IndexView();
		$indexPage->setConteudo(""<h1>Exemplo MVC</h1>"");
		$indexPage->mostrar();
	}
}

?>";
				// Slot 3 is IndexView. mostrar echoes what gerar builds: the content given to
				// setConteudo, followed by a list with a link to ./Exemplo/Index. gerar passes
				// that HTML and the fixed title to the LayoutGeral class of whichever slot from 4
				// to 7 was written to ./view/Layout/LayoutGeral.php.
				case 3:
					return @"<?php
 /* incluindo o layout padrão*/
 include_once ""./view/Layout/LayoutGeral.php"";
 
 
 class IndexView{
 
 private $conteudo; 
 private $titulo = ""Inicial""; /* titulo da pagina*/
 
 private function gerar(){
 $layout = new LayoutGeral();
 
 $html = $this->conteudo;
 $html .=    ""<ul>CRUD"";
 $html .=        ""<li><a href=./Exemplo/Index>Exemplo</a></li>"";
 $html .=    ""</ul>"";      
 return $layout->mostrarHtml($html,$this->titulo);
 }
 
 public function setConteudo($conteudo){
 $this->conteudo = $conteudo;
 }
 //metodo para mostrar todo o html gerado para essa pagina
 public function mostrar(){
 echo $this->gerar();
 }
 }";
				// Slots 4 to 7 hold the same LayoutGeral class and differ only in which assets the
				// page loads. In each one, mostrarHtml forwards to gerar. gerar wraps the content
				// in a page with a navigation bar and falls back to 'Titulo Generico' when the
				// title is empty. Slot 4 links the three Bootstrap stylesheets under
				// /content/Bootstrap/. It also loads jQuery and Popper from /script/lib/ and both
				// Bootstrap scripts from /script/Bootstrap/. These are the same file names that
				// bootstrapArray and libsArray read.
				case 4:
					return @"<?php
 
 
 class LayoutGeral{
 
 private function gerar($conteudo, $titulo){
 $html = ""<!DOCTYPE html>"";
 $html .= ""<html lang='pt-br'>"";
 $html .= ""<head>"";
 $html .=    ""<!-- Required meta tags -->"";
 $html .=	""<meta charset='utf-8'>"";
 $html .=	""<meta name='viewport' content='width=device-width, initial-scale=1, shrink-to-fit=no'>"";
 if($titulo != """") $html .=    ""<title>"".$titulo.""</title>"";
 else $html .=    ""<title>Titulo Generico</title>"";
 $html .=    ""<link rel='shortcut icon' type='image/png' href='https://images.example/wp-content/uploads/2014/05/html5_logo-300x300.png'/>"";
 $html .=    ""<!-- Bootstrap CSS -->"";
 $html .=    ""<link rel='stylesheet' href='/content/Bootstrap/bootstrap-grid.min.css'>"";
 $html .=    ""<link rel='stylesheet' href='/content/Bootstrap/bootstrap-reboot.min.css'>"";
 $html .=    ""<link rel='stylesheet' href='/content/Bootstrap/bootstrap.min.css'>"";
 $html .= ""</head>"";
 $html .= ""<body>"";
 $html .=""<header>"";
 $html .=""<nav class='navbar navbar-expand-sm navbar-dark bg-dark'>"";
 $html .=""<a class='navbar-brand' href='#'>Expand at sm</a>"";
 $html .=""<button class='navbar-toggler' type='button' data-toggle='collapse' data-target='#navbarsExample03' aria-controls='navbarsExample03' aria-expanded='false' aria-label='Toggle navigation'>"";
 $html .=""<span class='navbar-toggler-icon'></span>"";
 $html .=""</button>"";
 $html .=""<div class='collapse navbar-collapse' id='navbarsExample03'>"";
 $html .=""<ul class='navbar-nav mr-auto'>"";
 $html .=""<li class='nav-item active'>"";
 $html .=""<a class='nav-link' href='#'>Home <span class='sr-only'>(current)</span></a>"";
 $html .=""</li>"";
 $html .=""<li class='nav-item'>"";
 $html .=""<a class='nav-link' href='#'>Link</a>"";
 $html .=""</li>"";
 $html .=""<li class='nav-item'>"";
 $html .=""<a class='nav-link disabled' href='#'>Disabled</a>"";
 $html .=""</li>"";
 $html .=""<li class='nav-item dropdown'>"";
 $html .=""<a class='nav-link dropdown-toggle' href='#' id='dropdown03' data-toggle='dropdown' aria-haspopup='true' aria-expanded='false'>Dropdown</a>"";
 $html .=""<div class='dropdown-menu' aria-labelledby='dropdown03'>"";
 $html .=""<a class='dropdown-item' href='#'>Action</a>"";
 $html .=""<a class='dropdown-item' href='#'>Another action</a>"";
 $html .=""<a class='dropdown-item' href='#'>Something else here</a>"";
 $html .=""</div>"";
 $html .=""</li>"";
 $html .=""</ul>"";
 $html .=""<form class='form-inline my-2 my-md-0'>"";
 $html .=""<input class='form-control' type='text' placeholder='Search'>"";
 $html .=""</form>"";
 $html .=""</div>"";
 $html .=""</nav>"";
 $html .=""</header>"";
 $html .= $conteudo;
 $html .= ""<!--Bootstrap Scripts-->"";
 $html .= ""<script src='/script/lib/jquery-3.3.1.slim.min.js'></script>"";
 $html .= ""<script src='/script/lib/popper.min.js'></script>"";
 $html .= ""<script src='/script/Bootstrap/bootstrap.bundle.min.js'></script>"";
 $html .= ""<script src='/script/Bootstrap/bootstrap.min.js'></script>"";
 $html .= ""</body>"";
 $html .= ""</html>"";
 return $html;
 }
 
 public function mostrarHtml($conteudo, $titulo){
 return $this->gerar($conteudo, $titulo);
 }
 }
 ";
				// Slot 5 drops the stylesheet links and both Bootstrap scripts, and keeps only
				// jQuery and Popper.
				case 5:
					return @"<?php
 
 
 class LayoutGeral{
 
 private function gerar($conteudo, $titulo){
 $html = ""<!DOCTYPE html>"";
 $html .= ""<html lang='pt-br'>"";
 $html .= ""<head>"";
 $html .=    ""<!-- Required meta tags -->"";
 $html .=	""<meta charset='utf-8'>"";
 $html .=	""<meta name='viewport' content='width=device-width, initial-scale=1, shrink-to-fit=no'>"";
 if($titulo != """") $html .=    ""<title>"".$titulo.""</title>"";
 else $html .=    ""<title>Titulo Generico</title>"";
 $html .=    ""<link rel='shortcut icon' type='image/png' href='https://images.example/wp-content/uploads/2014/05/html5_logo-300x300.png'/>"";
 $html .= ""</head>"";
 $html .= ""<body>"";
 $html .=""<header>"";
 $html .=""<nav class='navbar navbar-expand-sm navbar-dark bg-dark'>"";
 $html .=""<a class='navbar-brand' href='#'>Expand at sm</a>"";
 $html .=""<button class='navbar-toggler' type='button' data-toggle='collapse' data-target='#navbarsExample03' aria-controls='navbarsExample03' aria-expanded='false' aria-label='Toggle navigation'>"";
 $html .=""<span class='navbar-toggler-icon'></span>"";
 $html .=""</button>"";
 $html .=""<div class='collapse navbar-collapse' id='navbarsExample03'>"";
 $html .=""<ul class='navbar-nav mr-auto'>"";
 $html .=""<li class='nav-item active'>"";
 $html .=""<a class='nav-link' href='#'>Home <span class='sr-only'>(current)</span></a>"";
 $html .=""</li>"";
 $html .=""<li class='nav-item'>"";
 $html .=""<a class='nav-link' href='#'>Link</a>"";
 $html .=""</li>"";
 $html .=""<li class='nav-item'>"";
 $html .=""<a class='nav-link disabled' href='#'>Disabled</a>"";
 $html .=""</li>"";
 $html .=""<li class='nav-item dropdown'>"";
 $html .=""<a class='nav-link dropdown-toggle' href='#' id='dropdown03' data-toggle='dropdown' aria-haspopup='true' aria-expanded='false'>Dropdown</a>"";
 $html .=""<div class='dropdown-menu' aria-labelledby='dropdown03'>"";
 $html .=""<a class='dropdown-item' href='#'>Action</a>"";
 $html .=""<a class='dropdown-item' href='#'>Another action</a>"";
 $html .=""<a class='dropdown-item' href='#'>Something else here</a>"";
 $html .=""</div>"";
 $html .=""</li>"";
 $html .=""</ul>"";
 $html .=""<form class='form-inline my-2 my-md-0'>"";
 $html .=""<input class='form-control' type='text' placeholder='Search'>"";
 $html .=""</form>"";
 $html .=""</div>"";
 $html .=""</nav>"";
 $html .=""</header>"";
 $html .= $conteudo;
 $html .= ""<!--Bootstrap Scripts-->"";
 $html .= ""<script src='/script/lib/jquery-3.3.1.slim.min.js'></script>"";
 $html .= ""<script src='/script/lib/popper.min.js'></script>"";
 $html .= ""</body>"";
 $html .= ""</html>"";
 return $html;
 }
 
 public function mostrarHtml($conteudo, $titulo){
 return $this->gerar($conteudo, $titulo);
 }
 }
 ";
				// Slot 6 keeps the stylesheets and both Bootstrap scripts, but loads neither
				// jQuery nor Popper.
				case 6:
					return @"<?php
 
 
 class LayoutGeral{
 
 private function gerar($conteudo, $titulo){
 $html = ""<!DOCTYPE html>"";
 $html .= ""<html lang='pt-br'>"";
 $html .= ""<head>"";
 $html .=    ""<!-- Required meta tags -->"";
 $html .=	""<meta charset='utf-8'>"";
 $html .=	""<meta name='viewport' content='width=device-width, initial-scale=1, shrink-to-fit=no'>"";
 if($titulo != """") $html .=    ""<title>"".$titulo.""</title>"";
 else $html .=    ""<title>Titulo Generico</title>"";
 $html .=    ""<link rel='shortcut icon' type='image/png' href='https://images.example/wp-content/uploads/2014/05/html5_logo-300x300.png'/>"";
 $html .=    ""<!-- Bootstrap CSS -->"";
 $html .=    ""<link rel='stylesheet' href='/content/Bootstrap/bootstrap-grid.min.css'>"";
 $html .=    ""<link rel='stylesheet' href='/content/Bootstrap/bootstrap-reboot.min.css'>"";
 $html .=    ""<link rel='stylesheet' href='/content/Bootstrap/bootstrap.min.css'>"";
 $html .= ""</head>"";
 $html .= ""<body>"";
 $html .=""<header>"";
 $html .=""<nav class='navbar navbar-expand-sm navbar-dark bg-dark'>"";
 $html .=""<a class='navbar-brand' href='#'>Expand at sm</a>"";
 $html .=""<button class='navbar-toggler' type='button' data-toggle='collapse' data-target='#navbarsExample03' aria-controls='navbarsExample03' aria-expanded='false' aria-label='Toggle navigation'>"";
 $html .=""<span class='navbar-toggler-icon'></span>"";
 $html .=""</button>"";
 $html .=""<div class='collapse navbar-collapse' id='navbarsExample03'>"";
 $html .=""<ul class='navbar-nav mr-auto'>"";
 $html .=""<li class='nav-item active'>"";
 $html .=""<a class='nav-link' href='#'>Home <span class='sr-only'>(current)</span></a>"";
 $html .=""</li>"";
 $html .=""<li class='nav-item'>"";
 $html .=""<a class='nav-link' href='#'>Link</a>"";
 $html .=""</li>"";
 $html .=""<li class='nav-item'>"";
 $html .=""<a class='nav-link disabled' href='#'>Disabled</a>"";
 $html .=""</li>"";
 $html .=""<li class='nav-item dropdown'>"";
 $html .=""<a class='nav-link dropdown-toggle' href='#' id='dropdown03' data-toggle='dropdown' aria-haspopup='true' aria-expanded='false'>Dropdown</a>"";
 $html .=""<div class='dropdown-menu' aria-labelledby='dropdown03'>"";
 $html .=""<a class='dropdown-item' href='#'>Action</a>"";
 $html .=""<a class='dropdown-item' href='#'>Another action</a>"";
 $html .=""<a class='dropdown-item' href='#'>Something else here</a>"";
 $html .=""</div>"";
 $html .=""</li>"";
 $html .=""</ul>"";
 $html .=""<form class='form-inline my-2 my-md-0'>"";
 $html .=""<input class='form-control' type='text' placeholder='Search'>"";
 $html .=""</form>"";
 $html .=""</div>"";
 $html .=""</nav>"";
 $html .=""</header>"";
 $html .= $conteudo;
 $html .= ""<!--Bootstrap Scripts-->"";
 $html .= ""<script src='/script/Bootstrap/bootstrap.bundle.min.js'></script>"";
 $html .= ""<script src='/script/Bootstrap/bootstrap.min.js'></script>"";
 $html .= ""</body>"";
 $html .= ""</html>"";
 return $html;
 }
 
 public function mostrarHtml($conteudo, $titulo){
 return $this->gerar($conteudo, $titulo);
 }
 }
 ";
				// Slot 7 links no stylesheet and loads no script; only the HTML comment marker
				// remains before </body>.
				case 7:
					return @"<?php
 
 
 class LayoutGeral{
 
 private function gerar($conteudo, $titulo){
 $html = ""<!DOCTYPE html>"";
 $html .= ""<html lang='pt-br'>"";
 $html .= ""<head>"";
 $html .=    ""<!-- Required meta tags -->"";
 $html .=	""<meta charset='utf-8'>"";
 $html .=	""<meta name='viewport' content='width=device-width, initial-scale=1, shrink-to-fit=no'>"";
 if($titulo != """") $html .=    ""<title>"".$titulo.""</title>"";
 else $html .=    ""<title>Titulo Generico</title>"";
 $html .=    ""<link rel='shortcut icon' type='image/png' href='https://images.example/wp-content/uploads/2014/05/html5_logo-300x300.png'/>"";
 $html .= ""</head>"";
 $html .= ""<body>"";
 $html .=""<header>"";
 $html .=""<nav class='navbar navbar-expand-sm navbar-dark bg-dark'>"";
 $html .=""<a class='navbar-brand' href='#'>Expand at sm</a>"";
 $html .=""<button class='navbar-toggler' type='button' data-toggle='collapse' data-target='#navbarsExample03' aria-controls='navbarsExample03' aria-expanded='false' aria-label='Toggle navigation'>"";
 $html .=""<span class='navbar-toggler-icon'></span>"";
 $html .=""</button>"";
 $html .=""<div class='collapse navbar-collapse' id='navbarsExample03'>"";
 $html .=""<ul class='navbar-nav mr-auto'>"";
 $html .=""<li class='nav-item active'>"";
 $html .=""<a class='nav-link' href='#'>Home <span class='sr-only'>(current)</span></a>"";
 $html .=""</li>"";
 $html .=""<li class='nav-item'>"";
 $html .=""<a class='nav-link' href='#'>Link</a>"";
 $html .=""</li>"";
 $html .=""<li class='nav-item'>"";
 $html .=""<a class='nav-link disabled' href='#'>Disabled</a>"";
 $html .=""</li>"";
 $html .=""<li class='nav-item dropdown'>"";
 $html .=""<a class='nav-link dropdown-toggle' href='#' id='dropdown03' data-toggle='dropdown' aria-haspopup='true' aria-expanded='false'>Dropdown</a>"";
 $html .=""<div class='dropdown-menu' aria-labelledby='dropdown03'>"";
 $html .=""<a class='dropdown-item' href='#'>Action</a>"";
 $html .=""<a class='dropdown-item' href='#'>Another action</a>"";
 $html .=""<a class='dropdown-item' href='#'>Something else here</a>"";
 $html .=""</div>"";
 $html .=""</li>"";
 $html .=""</ul>"";
 $html .=""<form class='form-inline my-2 my-md-0'>"";
 $html .=""<input class='form-control' type='text' placeholder='Search'>"";
 $html .=""</form>"";
 $html .=""</div>"";
 $html .=""</nav>"";
 $html .=""</header>"";
 $html .= $conteudo;
 $html .= ""<!--Bootstrap Scripts-->"";
 $html .= ""</body>"";
 $html .= ""</html>"";
 return $html;
 }
 
 public function mostrarHtml($conteudo, $titulo){
 return $this->gerar($conteudo, $titulo);
 }
 }
 ";
				// Any slot outside 0 to 7, including negative numbers, yields an empty string.
				default:
					return "";
			};
		}
		/// <summary>
		/// metodo bootstrapArray que retorna os arquivos do Bootstrap 4.1.3: css true para os estilos, false para os scripts
		/// </summary>

		public string bootstrapArray(bool css, int pos)
		{
			// Slots 0 to 2 hold the CSS files and slots 0 and 1 the scripts; any other slot has no
			// file and yields an empty string.
			if (css)
			{
				// The order 0 grid, 1 reboot, 2 full matches the order in which slots 4 and 6 of
				// phpArray link the stylesheets.
				switch(pos)
				{
					case 0:
						return recurso("bootstrap-grid.min.css");
					case 1:
						return recurso("bootstrap-reboot.min.css");
					case 2:
						return recurso("bootstrap.min.css");
					default:
						return "";
				}
			}
			// With css false the same position names a different file. For example, pos 1 gives
			// bootstrap.min.js here, but the reboot stylesheet when css is true.
			switch(pos)
			{
				case 0:
					return recurso("bootstrap.bundle.min.js");
				case 1:
					return recurso("bootstrap.min.js");
				default:
					return "";
			}
		}
		/// <summary>
		/// metodo libsArray que retorna as bibliotecas: 0 o jQuery 3.3.1 slim, 1 o Popper 1.14.3
		/// </summary>

		public string libsArray(int pos)
		{
			// Position 0 reads jQuery and position 1 reads Popper, the two files that slots 4 and
			// 5 of phpArray load from /script/lib/. Any other value returns an empty string
			// without touching the assembly.
			switch(pos)
			{
				case 0:
					return recurso("jquery-3.3.1.slim.min.js");
				case 1:
					return recurso("popper.min.js");
				default:
					return "";
			}
		}
		// Reads a library file that the build embedded in the assembly under its file name.
		private static string recurso(string nome)
		{
			// GetManifestResourceStream looks the name up exactly as given, without adding a
			// namespace prefix, so the resources must be embedded under their bare file names. For
			// a name that is not embedded it returns null, and the StreamReader constructor then
			// throws ArgumentNullException. The using block disposes the reader, and with it the
			// stream, after the whole text is read.
			using(StreamReader sr = new StreamReader(typeof(ConvencaoBLL).Assembly.GetManifestResourceStream(nome)))
			{
				return sr.ReadToEnd();
			}
		}
		///<summary>
		///system é a função que executa o codigo inserido na string comando no prompt de comando do windows
		///</summary>

		public static string system(string comando)
		{
			using(Process cmd = new Process())
		{
        // COMSPEC names the Windows command interpreter, and '/c' makes it run the command and
        // then exit. For example, system("cls") runs the interpreter with '/c cls'.
        cmd.StartInfo.FileName = Environment.GetEnvironmentVariable("comspec");
        cmd.StartInfo.Arguments = string.Format("/c {0}", comando);
        cmd.StartInfo.RedirectStandardOutput = true;
        // UseShellExecute must be false for standard output to be redirected. CreateNoWindow keeps
        // an extra console window from opening.
        cmd.StartInfo.UseShellExecute = false;
        cmd.StartInfo.CreateNoWindow = true;
        cmd.Start();

        // The output is read before the wait, so an output larger than the pipe buffer does not
        // block the child.
        string result = cmd.StandardOutput.ReadToEnd();

        cmd.WaitForExit();
        // The captured text is echoed to this console as well as returned. Standard error is not
        // redirected, so it is not part of the result.
        Console.WriteLine("{0}", result);
		return result;
		}
		}
		/// <summary>
		/// metodo continuar que recebe uma resposta do usuario e pede um ENTER a mais caso ele venha errado
		/// </summary>

		public bool continuar()
		{
			string resposta = "";
			// The answer is upper-cased, so 's' and 'S' count the same.
			resposta = Console.ReadLine().ToUpper();
			// If the first line is empty, for example a leftover ENTER, one more line is read. If
			// that line is also empty, the method returns false.
			if (resposta == string.Empty) resposta = Console.ReadLine().ToUpper();
			// Only the first character is checked: 'sim' and 'S' give true, while 'n', 'x' or an
			// empty line give false.
			if (resposta != string.Empty && resposta[0] == 'S')
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		///método construtor não recebe nenhum parametro.
		/// </summary>

		public ConvencaoBLL()
		{

		}

	}
}
