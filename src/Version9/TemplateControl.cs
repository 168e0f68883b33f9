/*
 * Bundles the Windows Forms controls that edit one version 9 template so they travel together as
 * one object: the template id and field length spinners, the flowset id box, the field grid, the
 * selected field's description, and the range start and end boxes with their labels. The
 * constructor stores the given controls, the properties return them read-only, and LastRowIndex is
 * the one value that can be changed.
 */
namespace NetFlowGenerator.Version9
{
	using System.Windows.Forms;

	public sealed class TemplateControl
	{
		private NumericUpDown		m_nudTemplateId;
		private	TextBox				m_tbFlowsetId;
		private	DataGridView		m_dgFieldGrid;
		private	TextBox				m_tbSelectedFieldDescription;
		private	Label				m_lblFromValueLabel;
		private	TextBox				m_tbRangeStart;
		private	Label				m_lblToLabel;
		private	TextBox				m_tbRangeEnd;
		private	NumericUpDown		m_nudFieldLength;
		/// <summary>
		/// Starts at -1 and changes only when a caller sets LastRowIndex; nothing here ties it to
		/// the grid's rows.
		/// </summary>
		private int					m_iLastRowIndex = -1;
		
		/// <summary>
		/// Stores the references as given, without checks.
		/// </summary>
		public	TemplateControl(NumericUpDown templateId, TextBox flowsetId, DataGridView fieldGrid, TextBox description, Label fromValueLabel, TextBox rangeStart, Label toLabel, TextBox rangeEnd, NumericUpDown fieldLength)
		{
			this.m_nudTemplateId = templateId;
			this.m_tbFlowsetId = flowsetId;
			this.m_dgFieldGrid = fieldGrid;
			this.m_tbSelectedFieldDescription = description;
			this.m_lblFromValueLabel = fromValueLabel;
			this.m_tbRangeStart = rangeStart;
			this.m_lblToLabel = toLabel;
			this.m_tbRangeEnd = rangeEnd;
			this.m_nudFieldLength = fieldLength;
		}

		public int LastRowIndex
		{
			get
			{
				return this.m_iLastRowIndex;
			}
			set
			{
				this.m_iLastRowIndex = value;
			}
		}

		public NumericUpDown TemplateId
		{
			get
			{
				return this.m_nudTemplateId;
			}
		}

		public TextBox FlowsetId
		{
			get
			{
				return this.m_tbFlowsetId;
			}
		}

		public DataGridView FieldGrid
		{
			get
			{
				return this.m_dgFieldGrid;
			}
		}

		public TextBox SelectedFieldDescription
		{
			get
			{
				return this.m_tbSelectedFieldDescription;
			}
		}

		public Label FromValueLabel
		{
			get
			{
				return this.m_lblFromValueLabel;
			}
		}

		public TextBox RangeStart
		{
			get
			{
				return this.m_tbRangeStart;
			}
		}

		public Label ToLabel
		{
			get
			{
				return this.m_lblToLabel;
			}
		}

		public TextBox RangeEnd
		{
			get
			{
				return this.m_tbRangeEnd;
			}
		}

		public NumericUpDown FieldLength
		{
			get
			{
				return this.m_nudFieldLength;
			}
		}
	}
}
