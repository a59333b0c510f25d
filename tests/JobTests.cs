using System;
using System.Linq;
using Generated.DEMO_ArrayBuilderLibrary;
using LogicBase.Core.Data;
using Xunit;

public class JobTests {
    [Fact]
    public void ToStringListsTheMarkedPropertiesWithNullAsEmpty() {
        string[] lines = new ArrayBuilderType { FName = "Ann", LName = "Lee" }.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
        Assert.Equal("Type: ArrayBuilderType", lines[0]);
        Assert.Equal(new[] { "Email: ", "FName: Ann", "LName: Lee" }, lines.Skip(1).OrderBy(l => l, StringComparer.Ordinal));
    }

    [Fact]
    public void HandlerCreatesRecordsAndRefusesOtherTypes() {
        AbstractDataHandler handler = new ArrayBuilderTypeDataHandler();
        Assert.IsType<ArrayBuilderType>(handler.CreateNew(false));
        Assert.Empty(Assert.IsType<ArrayBuilderType[]>(handler.CreateNew(true)));
        Assert.False(handler.CanConvert(typeof(string)));
        Assert.True(handler.CanConvert(typeof(ArrayBuilderType)));
    }
}
