using System;
using System.Drawing;
using System.Windows.Forms;

namespace Renmemex
{
	// class provides a helper interface for GDI.
	public class GDIHelper : IDisposable
	{
		// .ctor - This one uses graphics!!!
		public GDIHelper(Control control)
		{
			_control									=	control;
			_control.Paint								+= new PaintEventHandler(_control_Paint);
			// The buffer is sized once from the client area, and later resizes of the control
			// don't resize it. A zero-width or zero-height client area makes the Bitmap
			// constructor throw.
			_bmp										=	new Bitmap(_control.ClientRectangle.Width,_control.ClientRectangle.Height);
			Init();
		}

		// .ctor - No graphics capabilities
		public GDIHelper(Int32 width,Int32 height)
		{
			// Without a control there is no Paint hook and Refresh does nothing; the caller reads
			// Bitmap directly.
			_control									=	null;
			_bmp										=	new Bitmap(width,height);
			Init();
		}

		// Init ctor calls.
		protected virtual void Init()
		{
			_osg										=	Graphics.FromImage(_bmp);
			_solidBrush									=	new SolidBrush(Color.White);
			_pen										=	new Pen(Color.Black,1);
			// Graphics has no set-pixel call, so DrawPixel blits this 1x1 bitmap painted in the
			// draw color.
			_singlePixel								=	new GDIHelper.SinglePixel(Color.Black);
			// The per-call color overloads recolor these temp objects, so those calls never change
			// Brush, Pen or DrawColor.
			_tempBrush									=	new SolidBrush(Color.White);
			_tempPen									=	new Pen(Color.Black);
			_tempSinglePixel							=	new SinglePixel(Color.Black);
		}
		
		// IDisposable
		public virtual void Dispose()
		{
			if (_control != null)
				_control.Paint								-= new PaintEventHandler(_control_Paint);
			_pen.Dispose();
			_solidBrush.Dispose();
			// The Graphics is released before the bitmap it draws into.
			_osg.Dispose();
			_bmp.Dispose();
			_singlePixel.Dispose();
			_tempBrush.Dispose();
			_tempPen.Dispose();
			_tempSinglePixel.Dispose();
		}

		// Class provides basic helper functions to draw and write text.		
		protected Control												_control;
		public Bitmap													_bmp;			// double buffer for drawing
		protected Graphics												_osg;
		protected SolidBrush											_solidBrush;	// The brush used for character drawing and filling
		protected Pen													_pen;			// The pen used for drawing
		protected SinglePixel											_singlePixel;	// This is so you don't have to make new pens every time you want to draw a pixel

		protected SolidBrush											_tempBrush;		
		protected Pen													_tempPen;		
		protected SinglePixel											_tempSinglePixel;

		// Property exposes the graphics object.
		public Graphics Graphics
		{
			get
			{
				return _osg;
			}
		}

		// Property exposes bitmap.
		public Bitmap Bitmap
		{
			get
			{
				return _bmp;
			}
		}

		// Property exposes the brush object.
		public SolidBrush Brush
		{
			get
			{
				return _solidBrush;
			}
		}

		// Property exposes the pen object.
		public Pen Pen
		{
			get
			{
				return _pen;
			}
		}

		// Returns a rectangle the size of the internal buffer.
		public Rectangle Bounds
		{
			get
			{
				return new Rectangle(0,0,_bmp.Width,_bmp.Height);
			}
		}

		// Property sets/gets the draw color.
		public Color DrawColor
		{
			set
			{
				_pen.Color										=	value;
				// Setting the color here keeps the pen and the single pixel in step. Changing
				// _pen.Color alone would leave DrawPixel on the old color.
				_singlePixel.SetColor(value);
			}
			get
			{
				return _pen.Color;
			}
		}
		
		// Property sets/gets the draw width property (lines).
		public Single DrawWidth
		{
			set
			{
				_pen.Width										=	value;
			}
			get
			{
				return _pen.Width;
			}
		}

		// Property sets/gets the fill color.
		public Color FillColor
		{
			set
			{
				_solidBrush.Color								=	value;
			}
			get
			{
				return _solidBrush.Color;
			}
		}
		
		// Used to redraw buffer back to canvas.
		public void Refresh()
		{
			if (_control != null)
				_control.Refresh();
		}

		// Yea...puts the bitmap on the control
		private void _control_Paint(object sender, PaintEventArgs e)
		{
			// Draws at the origin without scaling; any part of the buffer beyond the client area
			// is clipped.
			e.Graphics.DrawImageUnscaled(_bmp,0,0);
		}

		// Draws a pixel with Pen.Color.
		public void DrawPixel(Int32 x,Int32 y)
		{
			// There is no bounds check here; SetPixel is the checked form.
			_osg.DrawImageUnscaled(_singlePixel.Image,x,y);
		}

		// Draws a pixel with color.
		public void DrawPixel(Int32 x,Int32 y,Color color)
		{
			_tempSinglePixel.SetColor(color);
			_osg.DrawImageUnscaled(_tempSinglePixel.Image,x,y);
		}

		// Draws line using current pen settings
		public void DrawLine(Single x1,Single y1,Single x2,Single y2)
		{
			_osg.DrawLine(_pen,x1,y1,x2,y2);
		}

		// Draws line with specific color.
		public void DrawLine(Single x1,Single y1,Single x2,Single y2,Color color)
		{
			_tempPen.Color										=	color;
			_osg.DrawLine(_tempPen,x1,y1,x2,y2);
		}

		// Draws line with specific pen.
		public void DrawLine(Single x1,Single y1,Single x2,Single y2,Pen pen)
		{
			_osg.DrawLine(pen,x1,y1,x2,y2);
		}

		// Draws a rectangle.
		public void DrawRectangle(Single x,Single y,Single width,Single height)
		{
			_osg.DrawRectangle(_pen,x,y,width,height);
		}

		// Draw rectangle with specific Color.
		public void DrawRectangle(Single x,Single y,Single width,Single height,Color color)
		{
			_tempPen.Color										=	color;
			_osg.DrawRectangle(_tempPen,x,y,width,height);
		}

		// Draw rectangle with specific pen.
		public void DrawRectangle(Single x,Single y,Single width,Single height,Pen pen)
		{
			_osg.DrawRectangle(pen,x,y,width,height);
		}

		// Draws an ellipse.
		public void DrawEllipse(Single x,Single y,Single width,Single height)
		{
			_osg.DrawEllipse(_pen,x,y,width,height);
		}

		// Draw ellipse with specific Color.
		public void DrawEllipse(Single x,Single y,Single width,Single height,Color color)
		{
			_tempPen.Color										=	color;
			_osg.DrawEllipse(_tempPen,x,y,width,height);
		}

		// Draw ellipse with specific pen.
		public void DrawEllipse(Single x,Single y,Single width,Single height,Pen pen)
		{
			_osg.DrawEllipse(pen,x,y,width,height);
		}

		// The following DrawImage members are used for blitting of images to the internal bitmap. Overloads provide basic options that I felt was needed.
		public void DrawImage(Image img,Int32 x,Int32 y)
		{
			// Passing the pixel width and height draws the image at its pixel size, whatever its
			// resolution setting.
			_osg.DrawImage(img,x,y,img.Width,img.Height);
		}

		public void DrawImage(Image img,Int32 x,Int32 y,Int32 width,Int32 height)
		{
			_osg.DrawImage(img,x,y,width,height);
		}

		public void DrawImage(Image img,Single x,Single y,Single width,Single height)
		{
			_osg.DrawImage(img,x,y,width,height);
		}

		public void DrawImage(Image img,Rectangle destRec,Rectangle srcRec)
		{
			_osg.DrawImage(img,destRec,srcRec,GraphicsUnit.Pixel);
		}

		public void DrawImage(Image img,RectangleF destRec,RectangleF srcRec)
		{
			_osg.DrawImage(img,destRec,srcRec,GraphicsUnit.Pixel);
		}

		// Writes variations of a string to the screen
		public void DrawString(String s,Font font,Single x,Single y)
		{
			_osg.DrawString(s,font,_solidBrush,x,y);
		}

		// Writes variations of a string to the screen
		public void DrawString(String s,Font font,Single x,Single y,Color color)
		{
			_tempBrush.Color									=	color;
			_osg.DrawString(s,font,_tempBrush,x,y);
		}

		// Writes variations of a string to the screen
		public void DrawString(String s,Font font,Single x,Single y,Brush brush)
		{
			_osg.DrawString(s,font,brush,x,y);
		}

		// Writes variations of a string to the screen
		public void DrawStringBanner(String s,Font font,Single y,StringAlignment horizontalAlignment)
		{
			DrawStringBanner(s,font,y,horizontalAlignment,_solidBrush);
		}

		// Writes variations of a string to the screen
		public void DrawStringBanner(String s,Font font,Single y,StringAlignment horizontalAlignment,Color color)
		{
			_tempBrush.Color									=	color;
			DrawStringBanner(s,font,y,horizontalAlignment,_tempBrush);
		}

		// Writes variations of a string to the screen
		public void DrawStringBanner(String s,Font font,Single y,StringAlignment horizontalAlignment,Brush brush)
		{
			StringFormat stringFormat							=	new StringFormat();
			stringFormat.Alignment								=	horizontalAlignment;
			stringFormat.LineAlignment							=	StringAlignment.Near;
			// The layout rectangle starts at y and spans the full buffer width, so the alignment
			// applies across the whole buffer.
			_osg.DrawString(s,font,brush,new RectangleF(0,y,_bmp.Width,_bmp.Height),stringFormat);
			stringFormat.Dispose();
		}

		// Fills rectangle with Brush.
		public void FillRectangle(Single x,Single y,Single width,Single height)
		{
			_osg.FillRectangle(_solidBrush,x,y,width,height);
		}

		// Fills rectangle with color.
		public void FillRectangle(Single x,Single y,Single width,Single height,Color color)
		{
			_tempBrush.Color									=	color;
			_osg.FillRectangle(_tempBrush,x,y,width,height);
		}

		// Fills rectangle with Brush.
		public void FillRectangle(Single x,Single y,Single width,Single height,Brush brush)
		{
			_osg.FillRectangle(brush,x,y,width,height);
		}

		// Fills ellipse with Brush.
		public void FillEllipse(Single x,Single y,Single width,Single height)
		{
			_osg.FillEllipse(_solidBrush,x,y,width,height);
		}

		// Fills ellipse with color.
		public void FillEllipse(Single x,Single y,Single width,Single height,Color color)
		{
			_tempBrush.Color									=	color;
			_osg.FillEllipse(_tempBrush,x,y,width,height);
		}

		// Fills ellipse with Brush.
		public void FillEllipse(Single x,Single y,Single width,Single height,Brush brush)
		{
			_osg.FillEllipse(brush,x,y,width,height);
		}

		// Does a flood fill at coord with current fill color.
		private void Fill(Int32 x,Int32 y)
		{
			if ((x < 0 || x >= _bmp.Width) || (y < 0 || y >= _bmp.Height))
				return;							// Coord is not on bitmap
	
			// DrawPixel uses the draw color, so it is switched to the fill color for the fill and
			// restored afterwards.
			Color	origColor								=	DrawColor;
			DrawColor										=	FillColor;

			// eatColor is the color being replaced. It is read before any pixel is painted.
			Color eatColor									=	_bmp.GetPixel(x,y);
			// Covers the matching run in the start row and the vertical run through each of its
			// pixels; it does not spread further.
			FillRow(x,y,eatColor);

			DrawColor										=	origColor;
		}


		// Fills in a row of pixels at yStart, and the column through each of its pixels.
		private void FillRow(Int32	xStart,Int32 yStart,Color eatColor)
		{												
			Int32	xLeftMax								=	xStart;			// Keeps track of leftmost suitable pixel in a row
			// Colors are compared by ToArgb because Color equality also weighs the name, and a
			// named color never equals one read back by GetPixel.
			while (xLeftMax > 0 && _bmp.GetPixel(xLeftMax - 1,yStart).ToArgb() == eatColor.ToArgb())
				xLeftMax--;

			Int32	xRightMax								=	xStart;			// Keeps track of rightmost suitable pixel in a row
			while (xRightMax < _bmp.Width - 1 && _bmp.GetPixel(xRightMax + 1,yStart).ToArgb() == eatColor.ToArgb())
				xRightMax++;
	
			// Both row ends are found before painting starts, so the scan sees only the original
			// colors.
			for(Int32 i = xLeftMax;i <= xRightMax;i++)		// Call FillCol on each col pixel in the line
			{
				FillCol(i,yStart,eatColor);
				DrawPixel(i,yStart);
			}
		}

		// Fills in a column of pixels at at xStart,yStart to the top and bottom of the BMP using eatColor as a stop point. Called by FillRow.
		private void FillCol(Int32 xStart,Int32 yStart,Color eatColor)
		{					
			Int32	yTopMax									=	yStart;		// Keeps track of topmost suitable pixel in a column
			while (yTopMax > 0 && _bmp.GetPixel(xStart,yTopMax - 1).ToArgb() == eatColor.ToArgb())
				yTopMax--;

			Int32	yBottomMax								=	yStart;		// Keeps track of bottommost suitable pixel in a column
			while (yBottomMax < _bmp.Height - 1 && _bmp.GetPixel(xStart,yBottomMax + 1).ToArgb() == eatColor.ToArgb())
				yBottomMax++;
	
			for(Int32 i = yTopMax;i <= yBottomMax;i++)	// paint each pixel between yTopMost and yBottomMost
			{
				DrawPixel(xStart,i);
			}
		}

		// Clears Canvas.
		public void Clear(Color color)
		{
			_osg.Clear(color);
		}

		// Gets pixel at x,y.
		public Color GetPixel(Int32 x,Int32 y)
		{
			if ((x < 0 || x >= _bmp.Width) || (y < 0 || y >= _bmp.Height))
				return Color.Empty;							// Coord is not on bitmap
			return _bmp.GetPixel(x,y);
		}

		// Draws a pixel with the draw color at location x,y.
		public void SetPixel(Int32 x,Int32 y)
		{
			if ((x < 0 || x >= _bmp.Width) || (y < 0 || y >= _bmp.Height))
				return;												// Coord is not on bitmap
			DrawPixel(x,y);
		}

		// Enables smooth graphics in All drawing (this can leave semi-transparences of the drawing color when pen drawing)
		public void EnableSmoothing()
		{
			_osg.SmoothingMode									=	System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			_osg.TextRenderingHint								=	System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
			_osg.InterpolationMode								=	System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
		}
	
		// Disables all smoothing for drawing.
		public void DisableSmoothing()
		{
			_osg.SmoothingMode									=	System.Drawing.Drawing2D.SmoothingMode.Default;
			_osg.TextRenderingHint								=	System.Drawing.Text.TextRenderingHint.SystemDefault;
			_osg.InterpolationMode								=	System.Drawing.Drawing2D.InterpolationMode.Default;
		}

		// Internal class is used for drawing pixels with color.
		public class SinglePixel : IDisposable
		{
			protected Bitmap										_singlePixel;	
			protected Graphics										_osg;
			
			public Bitmap Image
			{
				get
				{
					return _singlePixel;
				}
			}

			/// <summary>
			/// The color is cleared in at once, so Image is ready to draw straight after
			/// construction.
			/// </summary>
			public SinglePixel(Color color)
			{
				_singlePixel									=	new Bitmap(1,1);
				_osg											=	Graphics.FromImage(_singlePixel);
				_osg.Clear(color);
			}

			public void SetColor(Color color)
			{
				// Recolors in place, so no new bitmap is needed per color.
				_osg.Clear(color);
			}

			public virtual void Dispose()
			{
				_singlePixel.Dispose();
				_osg.Dispose();
			}
		}
	}
}
