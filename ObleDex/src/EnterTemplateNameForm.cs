using System;
using System.Linq;
using System.Windows.Forms;
using PowerExt;

namespace ObleDex
{
    /// <summary>
    /// Asks the name of the configuration template saved from a device. A name already used by a template of the
    /// same device type and level is refused, so templates stay distinguishable when they are picked.
    /// </summary>
    public partial class EnterTemplateNameForm : Form
    {
        readonly acc_RealDevice device;

        public EnterTemplateNameForm(acc_RealDevice rd, bool includeResources)
        {
            InitializeComponent();
            device = rd;
            deviceLabelControl.Text = $"Устройство: {rd.Name} (тип {rd.DeviceType?.TYPE_NAME}, уровень {rd.Level})";
            resourcesLabelControl.Text = includeResources ? "Шаблон включает ресурсы устройства." : "Шаблон не включает ресурсы.";
        }

        public string TemplateName => (nameTextEdit.Text ?? "").Trim();

        private void okButton_Click(object sender, EventArgs e)
        {
            string error = null;
            if (TemplateName == "")
                error = "Укажите наименование шаблона.";
            else if (device.Session.Query<template>().ToList().Any(t => t.template_name == TemplateName && t.parent_device_type == device.DeviceType && t.template_level == device.Level))
                error = "Шаблон с таким наименованием для данного типа устройств уже существует.";
            if (error != null)
            {
                MessageBox.Show(error, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
            }
        }
    }
}
