// Stand-in for the DevComponents control suite, written from this project's calls: commands shared by buttons and items.
using System;
using System.ComponentModel;

namespace DevComponents.DotNetBar
{
    /// <summary>A button or item that runs a Command when it is clicked, handing it its parameter.</summary>
    public interface ICommandSource
    {
        Command Command { get; set; }
        object CommandParameter { get; set; }
    }

    /// <summary>Raises Executed with the source that ran it as sender.</summary>
    public partial class Command : Component
    {
        public Command() { }
        public Command(IContainer container) { container?.Add(this); }
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Enabled { get; set; } = true;
        public event EventHandler Executed;

        public void Execute(ICommandSource source)
        {
            if (Enabled) Executed?.Invoke(source ?? (object)this, EventArgs.Empty);
        }
    }
}
