function OnFinish(selProj, selObj)
{
	var strProjectName = wizard.FindSymbol("PROJECT_NAME");
	var strProjectPath = wizard.FindSymbol("PROJECT_PATH");
	wizard.AddSymbol("SAFE_PROJECT_NAME", CreateSafeName(strProjectName));
	var proj = CreateCSharpProject(strProjectName, strProjectPath, "DefaultWinExe.csproj");
	AddReferencesForWinForm(proj);
	var InfFile = CreateInfFile();
	AddFilesToCSharpProject(proj, strProjectName, strProjectPath, InfFile, false);
	InfFile.Delete();
	proj.Save();
}

function GetCSharpTargetName(strName, strProjectName)
{
	return strName;
}

function DoOpenFile(strTarget)
{
	return true;
}

function SetFileProperties(oFileItem, strFileName)
{
}
