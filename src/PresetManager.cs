/*
 * Keeps the in-memory list of presets (named lists of actions) and the folder under the settings
 * path they are stored in. GetInstance builds the shared manager and loads on first use: stored
 * preset files first, then XML imports, then built-in defaults. SavePresets writes every preset
 * back. ExecutePreset hands each action to a matching validator together with the expander.
 * PresetsChanged fires after each full load or save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Norvatec.Framework.Presets;
using Norvatec.Framework.Presets.Enums;
using Norvatec.Framework.Presets.Actions;
internal partial class PresetManager
{
 private const string JsonExtension="json";
 private const string XmlExtension="xml";
 private const string BackupFolderName="Backup";
 private static PresetManager instance;
 private IGameEntity context;
 private List<IPresetActionValidator>validators;
 private IPresetActionExpander expander;
 private List<Preset>presets;
 public event EventHandler<EventArgs>PresetsChanged;
 public PresetManager():this(new PresetTargetFilter(null)){}
 /// <summary>
 /// The first call creates and loads the shared manager; later calls return that same object
 /// without reloading.
 /// </summary>
 public static PresetManager GetInstance(){PresetManager a=instance;
 if(a==null){instance=new PresetManager();
 instance.LoadPresets();
 }
 return instance;
 }
 /// <summary>
 /// Gives null, not an empty sequence, before any load. The Where filter is lazy, so it reflects
 /// later changes to the list.
 /// </summary>
 public IEnumerable<Preset>ActivePresets{get{List<Preset>a=presets;
 if(a!=null){return a.Where(b=>b.IsActive);
 }
 return null;
 }
 }
 public IEnumerable<Preset>AllPresets{get{return presets;
 }
 }
 public void ClearAll(){if(presets!=null){presets.Clear();
 }
 }
 /// <summary>
 /// The list is created before the checks run, so a rejected call still leaves an empty list
 /// behind. Duplicate names are not rejected here; callers check HasPreset first.
 /// </summary>
 public void AddPreset(Preset a){List<Preset>b=presets;
 if(b==null){presets=new List<Preset>();
 }
 if(a==null){throw new ArgumentNullException("Preset cannot be null");
 }
 if(string.IsNullOrWhiteSpace(a.Name)){throw new ArgumentException("Invalid name");
 }
 presets.Add(a);
 }
 public void RemovePreset(Preset a){presets.Remove(a);
 // Deletes "<Name>.json" whether or not the preset was in the list.
 File.Delete(Path.Combine(GetPresetsFolder(),a.Name+".json"));
 }
 public IGameEntity Context{get{return context;
 }
 set{context=value;
 // The new context reaches the expander only when it is a PresetTargetFilter.
 if(expander is PresetTargetFilter a){a.Context=value;
 }
 }
 }
 /// <summary>
 /// Names are compared with case-sensitive Equals. Unlike HasPreset, this does not skip presets
 /// whose Name is null.
 /// </summary>
 public Preset FindPreset(string a){return presets.FirstOrDefault(b=>b.Name.Equals(a));
 }
 public void LoadPresets(){presets=new List<Preset>();
 string a=GetPresetsFolder();
 if(!Directory.Exists(a)){DirectoryInfo d=Directory.CreateDirectory(a);
 if(d==null){return;
 }
 }
 // Imports skip names already loaded, so sources read earlier take precedence over later ones.
 LoadPresetFiles(a);
 string b=Path.Combine(a,"Backup");
 // Moves each processed XML file out of the main folder into Backup.
 ImportXmlPresets(a,b,true);
 // Backup files stay where they are, so they are re-read on each load. Only names not yet present
 // get added.
 ImportXmlPresets(b,string.Empty,false);
 CreateDefaultPresets();
 EventHandler<EventArgs>e=PresetsChanged;
 if(e==null){return;
 }
 e(this,EventArgs.Empty);
 }
 public void SavePresets(){string c=GetPresetsFolder();
 if(!Directory.Exists(c)){FrameworkLog.GeneralLogger.Debug("Creating Presets Folder "+c);
 Directory.CreateDirectory(c);
 }
 foreach(Preset a in presets){SavePreset(a,c);
 }
 EventHandler<EventArgs>d=PresetsChanged;
 if(d==null){return;
 }
 d(this,EventArgs.Empty);
 }
 /// <summary>
 /// Returns false only for a null preset or one with no actions. A missing validator or a thrown
 /// action is just logged, and the result is still true.
 /// </summary>
 public bool ExecutePreset(Preset a){if(a==null){return false;
 }
 if(!a.Actions.Any< IPresetAction>()){return false;
 }
 // Each action goes to the first validator that accepts it, so the order of the validators list
 // decides ties.
 foreach(IPresetAction b in a.Actions){IPresetActionValidator f=validators.FirstOrDefault(g=>g.CanApply(b));
 if(f==null){FrameworkLog.GeneralLogger.Error("Could not find runner to execute action");
 }
 else {try{f.CanApplyWith(b,expander);
 }
 catch(Exception h){FrameworkLog.GeneralLogger.Error(h,"PresetManager - Error executing action");
 }
 }
 }
 return true;
 }
 public bool HasPreset(string a){return presets.Any(b=>!string.IsNullOrEmpty(b.Name)&&b.Name.Equals(a));
 }
 /// <summary>
 /// The flag makes the save happen only when at least one default was missing. If only HEAL_TEAM is
 /// absent, it is added and then all presets are written.
 /// </summary>
 private void CreateDefaultPresets(){bool a=false;
 if(!ContainsPreset("HEAL_TEAM")){Preset b=new Preset("HEAL_TEAM","FMRTE");
 b.Actions.Add(new PropertyPresetAction("Condition",10000,PresetActionTargetType.Player));
 b.Actions.Add(new PropertyPresetAction("MatchSharpness",10000,PresetActionTargetType.Player));
 b.Actions.Add(new PropertyPresetAction("Jadedness",0,PresetActionTargetType.Player));
 b.Actions.Add(new PropertyPresetAction("IsInjured",false,PresetActionTargetType.Player));
 this.AddPreset(b);
 a=true;
 }
 if(!ContainsPreset("INSPIRE_TEAM")){Preset c=new Preset("INSPIRE_TEAM","FMRTE");
 c.Actions.Add(new PropertyPresetAction("Morale",20,PresetActionTargetType.Player));
 c.Actions.Add(new PropertyPresetAction("Jadedness",0,PresetActionTargetType.Player));
 c.Actions.Add(new PropertyPresetAction("Contract.NumberOfUnhappinessMotives",0,PresetActionTargetType.Player));
 c.Actions.Add(new PropertyPresetAction("Contract.Happiness",100,PresetActionTargetType.Player));
 this.AddPreset(c);
 a=true;
 }
 if(!ContainsPreset("DESTROY_TEAM")){Preset e=new Preset("DESTROY_TEAM","FMRTE");
 e.Actions.Add(new PropertyPresetAction("Morale",1,PresetActionTargetType.Player));
 e.Actions.Add(new PropertyPresetAction("Jadedness",1000,PresetActionTargetType.Player));
 e.Actions.Add(new PropertyPresetAction("MatchSharpness",5000,PresetActionTargetType.Player));
 e.Actions.Add(new PropertyPresetAction("Condition",5000,PresetActionTargetType.Player));
 this.AddPreset(e);
 a=true;
 }
 if(!ContainsPreset("REMOVE_BANS_TEAM")){Preset h=new Preset("REMOVE_BANS_TEAM","FMRTE");
 h.Actions.Add(new PropertyPresetAction("IsBanned",false,PresetActionTargetType.Player));
 this.AddPreset(h);
 a=true;
 }
 if(!ContainsPreset("REGISTER_UEFA")){Preset o=new Preset("REGISTER_UEFA","FMRTE");
 o.Actions.Add(new CustomPresetAction(CustomPresetType.RegisterUEFA,PresetActionTargetType.Player));
 this.AddPreset(o);
 a=true;
 }
 if(!ContainsPreset("REMOVE_INT_WITHDRAWAL")){Preset p=new Preset("REMOVE_INT_WITHDRAWAL","FMRTE");
 p.Actions.Add(new CustomPresetAction(CustomPresetType.RemoveInternationalWithdrawal,PresetActionTargetType.Player));
 this.AddPreset(p);
 a=true;
 }
 if(a){SavePresets();
 }
 }
 private string GetPresetsFolder(){return Path.Combine(AppPaths.SettingsFolder,"Presets");
 }
 /// <summary>
 /// One try wraps the whole loop, so an exception logs and skips every file not yet handled.
 /// </summary>
 private void ImportXmlPresets(string a,string b,bool c){try{if(!Directory.Exists(a)){return ;
 }
 string[]d=Directory.GetFiles(a,"*.xml");
 if(!d.Any<string>()){return;
 }
 if(c){if(!Directory.Exists(b)){Directory.CreateDirectory(b);
 }
 }
 string h=GetPresetsFolder();
 for(int i=0;
 i<d.Length;
 i++){Preset k=PresetLoader.LoadPreset(d[i]);
 if(k==null)continue;
 // A new preset is also written to the presets folder, so later loads read it from there.
 if(!HasPreset(k.Name)){this.AddPreset(k);
 SavePreset(k,h);
 }
 // For a file "Presets/x.xml" this gives "Presets/Backup/x.xml". Any file already at that path is
 // deleted first, because File.Move fails when the destination exists.
 if(c){string j=d[i].Replace(a,b);
 File.Delete(j);
 File.Move(d[i],j);
 }
 }
 }
 catch(Exception e){FrameworkLog.GeneralLogger.Error(e);
 }
 }
}
