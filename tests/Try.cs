using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
public class Try {
  ITestOutputHelper o; public Try(ITestOutputHelper o){this.o=o;}
  [Fact] public void Ok() {
    using (var m = new ModelFolder(
      "phase number=1 name=Phase_1", "phase number=2 name=Phase_2",
      "object type=Assembly id=100 mainpart=11 phase=1 ASSEMBLY_POS=A/1 NAME=A",
      "object type=Part id=11 assembly=100 phase=1 selected=1",
      "object type=Weld id=12 assembly=100 phase=1",
      "object type=Assembly id=200 mainpart=21 phase=2 ASSEMBLY_POS=B/2 NAME=B",
      "object type=Part id=21 assembly=200 phase=2 selected=1",
      "object type=BoltArray id=22 assembly=200 phase=2"))
    {
      ReportGenerator_();
    }
  }
  void ReportGenerator_() {
    var form = Run.Dialog();
    var list = Run.Get<CheckedListBox>(form, "reportView");
    list.Items.AddRange(new object[]{"Assembly_list", "Part_list"});
    list.SetItemChecked(0, true); list.SetItemChecked(1, true);
    Run.Get<ComboBox>(form, "reportSubdivision").SelectedIndex = 1;
    var r = Run.Watch(() => Run.Call(form, "EditCatalogButton_Click", null, EventArgs.Empty));
    foreach (var l in r.Host) o.WriteLine(l);
    foreach (var l in r.Messages) o.WriteLine("MSG " + l);
    Assert.True(false);
  }
}
