/// <summary>
/// Maps the possible values of the CSS 'display' property
/// </summary>
public enum dfMarkupDisplayType
{
	/// <summary>
	/// inline is value 0 and therefore the default for this enum.
	/// </summary>
	inline,
	block,
	/// <summary>
	/// CSS values with hyphens become camelCase names here, so list-item is listItem.
	/// </summary>
	listItem,
	inlineBlock,
	table,
	inlineTable,
	tableRowGroup,
	tableHeaderGroup,
	tableFooterGroup,
	tableRow,
	tableColumnGroup,
	tableColumn,
	tableCell,
	tableCaption,
	none,
	inherit
}
