using System.Collections.Generic;
using PdfSharp.Pdf;

namespace Bookmark
{
	/// <summary>
	/// Carries the bookmarks of a merged file over into the merged document.
	/// </summary>
	public static class BookmarkCopier
	{
		/// <summary>
		/// Adds each bookmark of source to target, nested as it is, pointing at the page that its
		/// own page became (merged maps each merged source page to its new page). A bookmark whose
		/// page was left out is skipped, and its children move up to its place.
		/// </summary>
		public static void Copy(PdfOutlineCollection source, Dictionary<PdfPage, PdfPage> merged, PdfOutlineCollection target)
		{
			foreach (PdfOutline outline in source)
			{
				PdfPage page;
				if (outline.DestinationPage != null && merged.TryGetValue(outline.DestinationPage, out page))
				{
					Copy(outline.Outlines, merged, target.Add(outline.Title, page, outline.Opened).Outlines);
				}
				else
				{
					Copy(outline.Outlines, merged, target);
				}
			}
		}
	}
}
