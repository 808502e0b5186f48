using System.Windows;

namespace ImpulseEditor
{
    /// <summary>
    /// Base for every placeable item: a position clamped to the level bounds, a radius, an optional
    /// owner chain, and the canvas drawing and level-file output each subclass provides.
    /// </summary>
    public abstract class Actor
    {
        #region Variables

        /// <summary>
        /// The horizontal position of the actor in world space.
        /// </summary>
        protected double m_x;
        /// <summary>
        /// The vertical position of the actor in world space.
        /// </summary>
        protected double m_y;
        /// <summary>
        /// The radius of the actor.
        /// </summary>
        protected double m_radius;
        /// <summary>
        /// Which actor owns this actor.
        /// </summary>
        protected Actor m_owner;

        #endregion

        #region Properties

        /// <summary>
        /// Get or sets whether the actor is affected by the zoom level when drawn onscreen.
        /// </summary>
        public bool Scales
        {
            get;
            set;
        }

        /// <summary>
        /// Reports wether this actor is able to display a user settable properties page.
        /// </summary>
        public bool HasPropertiesPage
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the owner of this actor
        /// </summary>
        public Actor Owner
        {
            get { return this.m_owner; }
            set { this.m_owner = value; }
        }

        /// <summary>
        /// Gets actor's point in world space
        /// </summary>
        public Point Point
        {
            get { return new Point(this.m_x, this.m_y); }
        }

        /// <summary>
        /// Get or sets the radius of this actor.
        /// </summary>
        public double Radius
        {
            get { return this.m_radius; }
            set { this.m_radius = value; }
        }

        /// <summary>
        /// Gets the horizontal position of the actor in world space.
        /// </summary>
        public double X
        {
            get { return this.m_x; }
        }

        /// <summary>
        /// Gets the vertical position of the actor in world space.
        /// </summary>
        public double Y
        {
            get { return this.m_y; }
        }

        #endregion

        #region Initalization

        protected Actor()
        {
            this.Scales = true;
            this.HasPropertiesPage = true;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns this actor's ultimate owner.
        /// </summary>
        public Actor GetUltimateOwner()
        {
            // Walks Owner links up to the first actor with no owner. The chain must end in null,
            // or this loop never returns.
            Actor theOwner;

            theOwner = this;
            while (theOwner.Owner != null)
            {
                theOwner = theOwner.Owner;
            }
            return theOwner;
        }

        /// <summary>
        /// Reports whether this actor is its own ultimate owner.
        /// </summary>
        public bool IsUltimateOwner()
        {
            // True for a stand-alone actor or the head of a chain, and false for any owned actor.
            return (this.GetUltimateOwner() == this);
        }

        /// <summary>
        /// Copy constructor to clone actors.
        /// </summary>
        public abstract Actor Clone();

        /// <summary>
        /// Remove all graphical representation of this actor from the canvas.
        /// Called by the DrawingHelper to clean up.
        /// </summary>
        public abstract void Destroy();

        /// <summary>
        /// Draw the actor to the canvas using the DrawingHelper.
        /// Called by the DrawingHelper to draw all the actors when zooming or panning.
        /// </summary>
        public abstract void Draw();

        /// <summary>
        /// Moves the actor to a given point.
        /// </summary>
        public void MoveTo(Point p)
        {
            this.MoveTo(p.X, p.Y);
        }

        /// <summary>
        /// Moves the actor to a given point.
        /// </summary>
        public void MoveTo(double x, double y)
        {
            this.m_x = x;
            this.m_y = y;

            // Clamps each axis to 0..LevelWidth and 0..LevelHeight so no actor can be placed
            // outside the level. With a width of 800, MoveTo(-5, 900) on x gives 0 and an x of 900
            // gives 800.
            if (this.m_x < 0)
            {
                this.m_x = 0;
            }
            if (this.m_y < 0)
            {
                this.m_y = 0;
            }
            if (this.m_x > Properties.Settings.Default.LevelWidth)
            {
                this.m_x = Properties.Settings.Default.LevelWidth;
            }
            if (this.m_y > Properties.Settings.Default.LevelHeight)
            {
                this.m_y = Properties.Settings.Default.LevelHeight;
            }
        }

        /// <summary>
        /// Return a string description of this actor. To be shown in list boxes.
        /// </summary>
        public override string ToString()
        {
            // The literal "{0}" is passed as argument 0. If the resource format uses {0}, the
            // placeholder survives into the result, so subclasses can run string.Format on it
            // again to insert their type keyword.
            return string.Format(Properties.Resources.ActorStringFormat, "{0}", this.m_x, this.m_y);
        }

        /// <summary>
        /// Returns the string to write to the level file.
        /// </summary>
        public abstract string WriteLevelLine();

        #endregion
    }
}
