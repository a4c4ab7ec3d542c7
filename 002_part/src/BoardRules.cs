/*
 * Applies per-cell update rules to a grid whose state is held in Cells.Codes, with a parallel
 * owner grid in Owners and per-cell flags in Updates. Each handler takes one cell's coordinates
 * and looks up the cell's code in Bootstrap.CellKind. It then looks up the chosen neighbour's code
 * in Bootstrap.Collision and rewrites the cell, the neighbour or both. Some paths also change
 * ownership, a player's alive state, StepCount and the effects queued through AddEffect.
 * ApplyPieceRules and ApplyMoveRules each handle one random-direction kind and four
 * fixed-direction kinds, and AdvanceCounter steps a code through one of two eight-code loops while
 * IsActive is true.
 */
using Microsoft.Xna.Framework;
using System;

public sealed partial class BoardRules
{
    /// <summary>
    /// Moves a piece onto a neighbouring cell and handles what lies there.
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    protected void ApplyPieceRules(int x, int y)
    {
        // Each ownerN local is used by exactly one direction branch below. Each holds the
        // neighbour's owner, read before that neighbour's owner is cleared, so SetAlive still
        // receives the real owner rather than NoOwner.
        int owner1;
        int owner2;
        int owner3;
        int owner4;
        int owner5;
        int owner6;
        int owner7;
        int owner8;
        // Holds the neighbour's Bootstrap.Collision class. Every branch of the switch below
        // compares it against the same values (3, 19, 20, 78 and, for downward moves, 79).
        short collision;

        // Dispatches on the kind of this cell's own code. Kind 24 picks a random direction, while
        // kinds 25 to 28 always push up, right, down and left respectively. Any other kind leaves
        // the grid untouched, and this method queues no effect in that case.
        switch (Bootstrap.CellKind.Get(Cells.Codes[x, y]))
        {

            // Random-direction kind: each of the four direction blocks repeats the logic of the
            // matching fixed-direction kind (25 to 28). The one difference is an extra check on
            // the neighbour's raw code in the 19/20 branch.
            case 24:

                // The inner switch has cases only for 0 to 3. A value outside that range would
                // make the call a no-op.
                int direction = Random.Next(4);

                switch (direction)
                {


                    // Up means y - 1, so the neighbour is the row above in Codes[x, y] indexing.
                    case 0: // Move up.

                        {
                            // The neighbour is read through Cells.GetCode, while the current cell
                            // is indexed directly in Cells.Codes throughout this method.
                            collision = Bootstrap.Collision.Get(Cells.GetCode(x, y - 1));

                            switch (collision)
                            {
                                // Collision class 3: both cells receive new codes. The neighbour
                                // is written first, through SetCode, and its Updates flag is then
                                // set explicitly.
                                case 3:
                                    {
                                        this.SetCode(x, y - 1, (short)2610);

                                        // The current cell's new code depends on the direction.
                                        // Upward moves leave 2559 here, while the right, down and
                                        // left variants use 2584, 2568 and 2577.
                                        Cells.Codes[x, y] = 2559;

                                        // SetCode alone does not set the flag here, so upward and
                                        // leftward writes follow it with SetUpdated. The right and
                                        // down paths instead use SetCodeUpdated.
                                        Updates.SetUpdated(x, y - 1, true);

                                        break;
                                    }

                                // Classes 19 and 20 share one path that depends on who owns the
                                // neighbour.
                                case 19:
                                case 20:
                                    {
                                        // The owner must be captured before Owners.SetOwner below
                                        // overwrites it with NoOwner. Otherwise SetAlive would be
                                        // called for NoOwner.
                                        owner2 = Owners.GetOwner(x, y - 1);

                                        // Shielded owner: the neighbour is left alone, and the
                                        // current cell turns into 2593 with effect 3. This is the
                                        // same outcome as the default branch.
                                        if (this.IsShielded(owner2))
                                        {
                                            Cells.Codes[x, y] = 2593;
                                            this.AddEffect(3, x, y);
                                        }
                                        else
                                        {
                                            // Only for kind 24: the takeover happens only if the
                                            // neighbour's raw code is 0 or 3468. For any other
                                            // class-19/20 code that is not shielded, nothing in
                                            // the grid changes and no effect is queued.
                                            if ((Cells.GetCode(x, y - 1) == 0) || (Cells.GetCode(x, y - 1) == 3468))
                                            {
                                                // The current cell becomes 2487, the same code the
                                                // upward class-78 branch leaves behind.
                                                Cells.Codes[x, y] = 2487;
                                                // Upward and leftward takeovers write 1182 to the
                                                // neighbour, while rightward and downward ones write
                                                // 1181.
                                                this.SetCode(x, y - 1, (short)1182);


                                                // The neighbour's ownership is cleared, and then its
                                                // former owner is marked as no longer alive.
                                                Owners.SetOwner(x, y - 1, NoOwner);
                                                this.SetAlive(owner2, false);
                                                // The argument 30 is passed straight to LoseAfter.
                                                // This whole sequence is repeated unchanged in every
                                                // unshielded 19/20 takeover in this method.
                                                this.LoseAfter(30);
                                                Updates.SetUpdated(x, y - 1, true);
                                                // StepCount is reset to 0 only on a successful
                                                // takeover. Shielded or blocked attempts leave it
                                                // unchanged.
                                                StepCount = 0;
                                            }
                                        }


                                        break;
                                    }

                                // Class 78: the neighbour becomes 2496 and the current cell
                                // becomes 2487. Ownership is not touched here, unlike the class-78
                                // path in ApplyMoveRules.
                                case 78:
                                    {
                                        this.SetCode(x, y - 1, (short)2496);
                                        Cells.Codes[x, y] = 2487;
                                        Updates.SetUpdated(x, y - 1, true);

                                        break;
                                    }

                                // Any other collision class counts as blocked: only the current
                                // cell changes, to 2593, and effect 3 is queued at (x, y).
                                default:
                                    {
                                        Cells.Codes[x, y] = 2593;
                                        this.AddEffect(3, x, y);
                                        break;
                                    }

                            }

                            break;
                        }


                    // Right means x + 1.
                    case 1: // Move right.

                        {
                            collision = Bootstrap.Collision.Get(Cells.GetCode(x + 1, y));

                            switch (collision)
                            {
                                // Unlike the up branch, the current cell is written first, and the
                                // neighbour is then set through SetCodeUpdated with no separate
                                // SetUpdated call.
                                case 3:
                                    {
                                        Cells.Codes[x, y] = 2584;
                                        this.SetCodeUpdated(x + 1, y, (short)2609);


                                        break;
                                    }

                                case 19:
                                case 20:
                                    {
                                        // This read must stay before SetOwner(x + 1, y, NoOwner),
                                        // for the same reason as in the up branch.
                                        owner4 = Owners.GetOwner(x + 1, y);

                                        if (this.IsShielded(owner4))
                                        {
                                            Cells.Codes[x, y] = 2593;
                                            this.AddEffect(3, x, y);

                                        }
                                        else
                                        {
                                            // Same raw-code guard as the up branch: only 0 or 3468
                                            // allow the takeover.
                                            if ((Cells.GetCode(x + 1, y) == 0) || (Cells.GetCode(x + 1, y) == 3468))
                                            {
                                                // A rightward takeover leaves 2550 in the current
                                                // cell and 1181 in the neighbour.
                                                Cells.Codes[x, y] = 2550;
                                                this.SetCodeUpdated(x + 1, y, (short)1181);
                                                Owners.SetOwner(x + 1, y, NoOwner);

                                                this.SetAlive(owner4, false);
                                                this.LoseAfter(30);

                                                // Reset only on a completed takeover, as in the
                                                // other directions.
                                                StepCount = 0;

                                            }
                                        }


                                        break;
                                    }

                                // A rightward push into class 78 leaves 2550 behind and writes
                                // 2540 into the neighbour.
                                case 78:
                                    {
                                        Cells.Codes[x, y] = 2550;
                                        this.SetCodeUpdated(x + 1, y, (short)2540);

                                        break;
                                    }

                                default:
                                    {
                                        // A blocked move to the right gives the same result as any
                                        // other blocked direction: code 2593 plus effect 3.
                                        Cells.Codes[x, y] = 2593;
                                        this.AddEffect(3, x, y);
                                        break;
                                    }

                            }

                            break;
                        }


                    // Down means y + 1. This case has no braces, so it shares the enclosing scope,
                    // and its statements end with the break after the inner switch.
                    case 2: // Move down.

                        // Reuses the shared collision local declared at the top of the method.
                        collision = Bootstrap.Collision.Get(Cells.GetCode(x, y + 1));

                        switch (collision)
                        {
                            // Class 78 below: the current cell becomes 2514 and the neighbour
                            // becomes 2504.
                            case 78:
                                {
                                    Cells.Codes[x, y] = 2514;
                                    this.SetCodeUpdated(x, y + 1, (short)2504);
                                    // Downward paths call SetUpdated even after SetCodeUpdated, so
                                    // the neighbour's flag is set twice in a row.
                                    Updates.SetUpdated(x, y + 1, true);

                                    break;
                                }


                            // Class 3 below leaves 2568 in the current cell and 2609 in the
                            // neighbour, the same neighbour code as the rightward class-3 path.
                            case 3:
                                {
                                    Cells.Codes[x, y] = 2568;
                                    this.SetCodeUpdated(x, y + 1, (short)2609);
                                    Updates.SetUpdated(x, y + 1, true);

                                    break;
                                }

                            // Class 79 is handled only for downward moves. The neighbour is
                            // untouched, and the current cell becomes 2514 with effect 22 instead
                            // of effect 3.
                            case 79:
                                {
                                    Cells.Codes[x, y] = 2514;
                                    this.AddEffect(22, x, y);

                                    break;
                                }

                            case 19:
                            case 20:
                                {
                                    // Captured before the owner is cleared so that SetAlive sees
                                    // the original owner.
                                    owner3 = Owners.GetOwner(x, y + 1);

                                    if (this.IsShielded(owner3))
                                    {
                                        Cells.Codes[x, y] = 2593;
                                        this.AddEffect(3, x, y);
                                    }
                                    else
                                    {
                                        // Same 0-or-3468 guard as the other kind-24 directions.
                                        if ((Cells.GetCode(x, y + 1) == 0) || (Cells.GetCode(x, y + 1) == 3468))
                                        {
                                            // A downward takeover leaves 2514 in the current cell,
                                            // matching the downward class-78 and class-79 results.
                                            Cells.Codes[x, y] = 2514;
                                            this.SetCodeUpdated(x, y + 1, (short)1181);
                                            Owners.SetOwner(x, y + 1, NoOwner);
                                            this.SetAlive(owner3, false);
                                            this.LoseAfter(30);
                                            Updates.SetUpdated(x, y + 1, true);

                                            StepCount = 0;
                                        }
                                    }


                                    break;
                                }

                            default:
                                {
                                    // Blocked downward move: code 2593 and effect 3.
                                    Cells.Codes[x, y] = 2593;
                                    this.AddEffect(3, x, y);
                                    break;
                                }

                        }

                        break;

                    // Left means x - 1.
                    case 3: // Move left.

                        {
                            collision = Bootstrap.Collision.Get(Cells.GetCode(x - 1, y));

                            switch (collision)
                            {
                                // No braces on this case. The current cell becomes 2577, and the
                                // neighbour gets 2610, the same value as the upward class-3 path,
                                // via SetCode plus SetUpdated.
                                case 3:
                                    Cells.Codes[x, y] = 2577;
                                    this.SetCode(x - 1, y, (short)2610);
                                    Updates.SetUpdated(x - 1, y, true);
                                    break;

                                case 19:
                                case 20:
                                    {
                                        // Owner read before it is replaced with NoOwner below.
                                        owner1 = Owners.GetOwner(x - 1, y);

                                        if (this.IsShielded(owner1))
                                        {
                                            Cells.Codes[x, y] = 2593;
                                            this.AddEffect(3, x, y);
                                        }
                                        else
                                        {
                                            // Same raw-code guard as in the other kind-24
                                            // directions.
                                            if ((Cells.GetCode(x - 1, y) == 0) || (Cells.GetCode(x - 1, y) == 3468))
                                            {
                                                // A leftward takeover leaves 2523 in the current
                                                // cell and 1182 in the neighbour.
                                                Cells.Codes[x, y] = 2523;
                                                this.SetCode(x - 1, y, (short)1182);
                                                Owners.SetOwner(x - 1, y, NoOwner);
                                                this.SetAlive(owner1, false);
                                                this.LoseAfter(30);
                                                Updates.SetUpdated(x - 1, y, true);

                                                StepCount = 0;
                                            }
                                        }

                                        break;
                                    }

                                case 78:
                                    {
                                        // A leftward push into class 78 leaves 2523 behind and
                                        // writes 2532 into the neighbour.
                                        Cells.Codes[x, y] = 2523;
                                        this.SetCode(x - 1, y, (short)2532);
                                        Updates.SetUpdated(x - 1, y, true);

                                        break;
                                    }

                                default:
                                    {
                                        // Blocked leftward move: code 2593 and effect 3.
                                        Cells.Codes[x, y] = 2593;
                                        this.AddEffect(3, x, y);
                                        break;
                                    }

                            }

                            break;
                        }

                };

                // Ends the kind-24 case once the randomly chosen direction has been handled.
                break;

            // Fixed upward kind: same outcomes as the kind-24 up branch, with one difference. In
            // the unshielded 19/20 case there is no check on the neighbour's raw code, so any
            // unshielded class-19/20 neighbour is taken over.
            case 25:
                {
                    collision = Bootstrap.Collision.Get(Cells.GetCode(x, y - 1));

                    switch (collision)
                    {
                        case 3:
                            // Class 3 upward: the neighbour is written and flagged before the
                            // current cell is changed to 2559.
                            this.SetCode(x, y - 1, (short)2610);
                            Cells.Codes[x, y] = 2559;
                            Updates.SetUpdated(x, y - 1, true);

                            break;

                        case 19:
                        case 20:
                            {
                                // Captured before SetOwner below, because SetAlive needs the
                                // pre-clear owner.
                                owner5 = Owners.GetOwner(x, y - 1);

                                if (this.IsShielded(owner5))
                                {
                                    Cells.Codes[x, y] = 2593;
                                    this.AddEffect(3, x, y);
                                }
                                else
                                {
                                    // Unconditional takeover: the current cell becomes 2487 and
                                    // the neighbour becomes 1182 with no owner. Its former owner
                                    // is marked not alive, LoseAfter(30) is called and StepCount
                                    // is reset.
                                    Cells.Codes[x, y] = 2487;
                                    this.SetCode(x, y - 1, (short)1182);
                                    Owners.SetOwner(x, y - 1, NoOwner);
                                    this.SetAlive(owner5, false);
                                    this.LoseAfter(30);
                                    Updates.SetUpdated(x, y - 1, true);

                                    StepCount = 0;
                                }

                                break;
                            }

                        case 78:
                            // Class 78 upward: neighbour 2496, current cell 2487, neighbour
                            // flagged.
                            this.SetCode(x, y - 1, (short)2496);
                            Cells.Codes[x, y] = 2487;
                            Updates.SetUpdated(x, y - 1, true);

                            break;


                        default:
                            // Any other neighbour class blocks the move: code 2593 and effect 3.
                            Cells.Codes[x, y] = 2593;
                            this.AddEffect(3, x, y);
                            break;

                    }

                    break;
                }

            // Fixed rightward kind. It mirrors the kind-24 right branch, except that the takeover
            // below has no raw-code check.
            case 26:
                {
                    collision = Bootstrap.Collision.Get(Cells.GetCode(x + 1, y));

                    switch (collision)
                    {
                        case 3:
                            {
                                // The current cell becomes 2584. The neighbour gets 2609 through
                                // SetCodeUpdated, with no separate flag call.
                                Cells.Codes[x, y] = 2584;
                                this.SetCodeUpdated(x + 1, y, (short)2609);


                                break;
                            }

                        case 19:
                        case 20:
                            // This case has no braces, so owner6 is assigned in the switch
                            // section's scope. It must still be read before the owner is cleared.
                            owner6 = Owners.GetOwner(x + 1, y);

                            if (this.IsShielded(owner6))
                            {
                                Cells.Codes[x, y] = 2593;
                                this.AddEffect(3, x, y);
                            }
                            else
                            {
                                // Unconditional takeover to the right: 2550 here, 1181 in the
                                // neighbour, owner cleared, former owner marked not alive.
                                Cells.Codes[x, y] = 2550;
                                this.SetCodeUpdated(x + 1, y, (short)1181);
                                Owners.SetOwner(x + 1, y, NoOwner);

                                this.SetAlive(owner6, false);
                                this.LoseAfter(30);

                                StepCount = 0;
                            }

                            break;

                        case 78:
                            // Class 78 to the right: 2550 here and 2540 in the neighbour, with no
                            // ownership change.
                            Cells.Codes[x, y] = 2550;
                            this.SetCodeUpdated(x + 1, y, (short)2540);

                            break;


                        default:
                            // Blocked rightward move: code 2593 and effect 3.
                            Cells.Codes[x, y] = 2593;
                            this.AddEffect(3, x, y);
                            break;

                    }

                    break;

                }

            // Fixed downward kind. The switch reads the collision class inline instead of through
            // the shared local.
            case 27:

                switch (Bootstrap.Collision.Get(Cells.GetCode(x, y + 1)))
                {

                    // Class 78: current cell 2514, neighbour 2504, flag set by both SetCodeUpdated
                    // and SetUpdated.
                    case 78:
                        {
                            Cells.Codes[x, y] = 2514;
                            this.SetCodeUpdated(x, y + 1, (short)2504);
                            Updates.SetUpdated(x, y + 1, true);

                            break;
                        }


                    case 3:
                        {
                            // Class 3 downward: current cell 2568, neighbour 2609.
                            Cells.Codes[x, y] = 2568;
                            this.SetCodeUpdated(x, y + 1, (short)2609);
                            Updates.SetUpdated(x, y + 1, true);

                            break;
                        }

                    // Class 79 is handled only in the downward direction. Only the current cell
                    // changes, to 2514, and effect 22 is queued.
                    case 79:
                        {
                            Cells.Codes[x, y] = 2514;
                            this.AddEffect(22, x, y);

                            break;
                        }

                    case 19:
                    case 20:
                        // Neighbour owner captured before it is overwritten with NoOwner below.
                        owner7 = Owners.GetOwner(x, y + 1);

                        if (this.IsShielded(owner7))
                        {
                            Cells.Codes[x, y] = 2593;
                            this.AddEffect(3, x, y);

                        }
                        else
                        {
                            // Unconditional downward takeover, with no raw-code check, unlike kind
                            // 24.
                            Cells.Codes[x, y] = 2514;
                            this.SetCodeUpdated(x, y + 1, (short)1181);
                            Owners.SetOwner(x, y + 1, NoOwner);
                            this.SetAlive(owner7, false);
                            this.LoseAfter(30);
                            Updates.SetUpdated(x, y + 1, true);

                            StepCount = 0;
                        }


                        break;

                    default:
                        // Blocked downward move: code 2593 and effect 3.
                        Cells.Codes[x, y] = 2593;
                        this.AddEffect(3, x, y);
                        break;

                }

                break;

            // Fixed leftward kind, matching the kind-24 left branch except for the missing
            // raw-code check.
            case 28:
                {
                    collision = Bootstrap.Collision.Get(Cells.GetCode(x - 1, y));

                    switch (collision)
                    {
                        case 3:
                            // Class 3 to the left: current cell 2577, neighbour 2610 via SetCode,
                            // then flagged.
                            Cells.Codes[x, y] = 2577;
                            this.SetCode(x - 1, y, (short)2610);
                            Updates.SetUpdated(x - 1, y, true);

                            break;

                        case 19:
                        case 20:
                            // Owner read first, because the SetOwner call below replaces it with
                            // NoOwner.
                            owner8 = Owners.GetOwner(x - 1, y);

                            if (this.IsShielded(owner8))
                            {
                                Cells.Codes[x, y] = 2593;
                                this.AddEffect(3, x, y);
                            }
                            else
                            {
                                // Unconditional takeover to the left: 2523 here, 1182 in the
                                // neighbour.
                                Cells.Codes[x, y] = 2523;
                                this.SetCode(x - 1, y, (short)1182);
                                Owners.SetOwner(x - 1, y, NoOwner);
                                this.SetAlive(owner8, false);
                                this.LoseAfter(30);
                                Updates.SetUpdated(x - 1, y, true);

                                StepCount = 0;
                            }

                            break;

                        case 78:
                            // Class 78 to the left: 2523 here and 2532 in the neighbour.
                            Cells.Codes[x, y] = 2523;
                            this.SetCode(x - 1, y, (short)2532);
                            Updates.SetUpdated(x - 1, y, true);

                            break;

                        default:
                            // Blocked leftward move: code 2593 and effect 3.
                            Cells.Codes[x, y] = 2593;
                            this.AddEffect(3, x, y);
                            break;

                    }



                    break;
                }

        }


    }


    /// <summary>
    /// Moves a travelling piece one cell and refreshes the cell afterwards.
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    protected void ApplyMoveRules(int x, int y)
    {
        // Looks up the cell's kind in Bootstrap.CellKind. The branches below also look up the same
        // code in Bootstrap.Collision, and that second class decides which variant of each outcome
        // is written.
        short tileType = Bootstrap.CellKind.Get(Cells.Codes[x, y]);
        // Kind 72 picks a random direction, while kinds 73 to 76 always move up, right, down and
        // left. Other kinds change nothing in the grid but still reach the AddEffect call at the
        // end.
        switch (tileType)
        {
            case 72:
                // Only values 0 to 3 have cases. Any other value skips straight to the final
                // AddEffect.
                int direction = Random.Next(4);
                switch (direction)
                {

                    case 0: // Move up.

                        // Class of the cell above.
                        short upType = Bootstrap.Collision.Get(Cells.GetCode(x, y - 1));

                        switch (upType)
                        {
                            // Neighbour classes in this list (2, 3, 5, 7 to 12, 30, 31, 37, 38,
                            // 62, 75) all block the move in the same way, regardless of direction.
                            case 2:
                            case 3:
                            case 5:
                            case 7:
                            case 8:
                            case 9:
                            case 10:
                            case 11:
                            case 12:
                            case 30:
                            case 31:
                            case 37:
                            case 38:
                            case 62:
                            case 75:


                                // A blocked mover whose own collision class is 71 calls Hit and
                                // leaves a direction-specific code. Any other class, including 72,
                                // just becomes 2950 with no Hit.
                                if (Bootstrap.Collision.Get(Cells.Codes[x, y]) == 71)
                                {
                                    // Hit receives the target cell, then the source cell, then a
                                    // flag. The flag is false for upward and leftward moves and
                                    // true for rightward and downward ones.
                                    this.Hit(x, y - 1, x, y, false);
                                    // The code left after a hit depends on direction: 2916 up,
                                    // 2941 right, 2925 down, 2934 left.
                                    Cells.Codes[x, y] = 2916;
                                }
                                else
                                {
                                    Cells.Codes[x, y] = 2950;
                                }

                                break;


                            // Class 78: the move goes ahead, with one of two code pairs chosen by
                            // the mover's own collision class.
                            case 78:


                                // Own class 72 writes the neighbour as 2797 and the cell as 2780.
                                // Any other class (for example 71) writes 2636 and 2619.
                                if (Bootstrap.Collision.Get(Cells.Codes[x, y]) == 72)
                                {
                                    this.SetCode(x, y - 1, (short)2797);
                                    Cells.Codes[x, y] = 2780;
                                }
                                else
                                {
                                    this.SetCode(x, y - 1, (short)2636);
                                    Cells.Codes[x, y] = 2619;
                                };


                                // Ownership is copied rather than moved: the neighbour takes this
                                // cell's owner, and this cell's own owner entry is not cleared.
                                Owners.SetOwner(x, y - 1, Owners.GetOwner(x, y));
                                // Upward moves flag the neighbour explicitly, because SetCode is
                                // used for the write.
                                Updates.SetUpdated(x, y - 1, true);

                                break;


                            default:


                                // Blocked by any other class: own class 72 gives 2950, and every
                                // other class gives 2755. So a class-71 mover ends as 2755 here
                                // but could have ended as 2950 in the listed-class branch without
                                // Hit.
                                if (Bootstrap.Collision.Get(Cells.Codes[x, y]) == 72)
                                {
                                    Cells.Codes[x, y] = 2950;
                                }
                                else
                                {
                                    Cells.Codes[x, y] = 2755;
                                }

                                break;
                        }


                        break;


                    // Right means x + 1.
                    case 1: // Move right.

                        // Declared as int here, while the up branch uses short. Both hold the same
                        // Collision.Get result.
                        int rightType = Bootstrap.Collision.Get(Cells.GetCode(x + 1, y));

                        switch (rightType)
                        {
                            case 2:
                            case 3:
                            case 5:
                            case 7:
                            case 8:
                            case 9:
                            case 10:
                            case 11:
                            case 12:
                            case 30:
                            case 31:
                            case 37:
                            case 38:
                            case 62:
                            case 75:


                                if (Bootstrap.Collision.Get(Cells.Codes[x, y]) == 71)
                                {
                                    // Rightward hits pass true as Hit's final argument.
                                    this.Hit(x + 1, y, x, y, true);
                                    Cells.Codes[x, y] = 2941;
                                }
                                else
                                {
                                    Cells.Codes[x, y] = 2950;
                                }

                                break;


                            case 78:


                                if (Bootstrap.Collision.Get(Cells.Codes[x, y]) == 72)
                                {
                                    Cells.Codes[x, y] = 2899;
                                    // Rightward class-78 moves write the neighbour through
                                    // SetCodeUpdated and make no separate SetUpdated call. The
                                    // code pairs are 2899/2881 for own class 72 and 2738/2720
                                    // otherwise.
                                    this.SetCodeUpdated(x + 1, y, (short)2881);
                                }
                                else
                                {
                                    Cells.Codes[x, y] = 2738;
                                    this.SetCodeUpdated(x + 1, y, (short)2720);
                                };


                                // Owner copied to the right-hand neighbour after its code is
                                // written.
                                Owners.SetOwner(x + 1, y, Owners.GetOwner(x, y));

                                break;


                            default:


                                // Same blocked-move rule as the up branch: 2950 for own class 72,
                                // 2755 otherwise.
                                if (Bootstrap.Collision.Get(Cells.Codes[x, y]) == 72)
                                {
                                    Cells.Codes[x, y] = 2950;
                                }
                                else
                                {
                                    Cells.Codes[x, y] = 2755;
                                }

                                break;
                        }


                        break;


                    // Down means y + 1.
                    case 2: // Move down.

                        int downType = Bootstrap.Collision.Get(Cells.GetCode(x, y + 1));

                        switch (downType)
                        {
                            case 2:
                            case 3:
                            case 5:
                            case 7:
                            case 8:
                            case 9:
                            case 10:
                            case 11:
                            case 12:
                            case 30:
                            case 31:
                            case 37:
                            case 38:
                            case 62:
                            case 75:


                                if (Bootstrap.Collision.Get(Cells.Codes[x, y]) == 71)
                                {
                                    // Downward hits also pass true, and the hitter is left as
                                    // 2925.
                                    this.Hit(x, y + 1, x, y, true);
                                    Cells.Codes[x, y] = 2925;
                                }
                                else
                                {
                                    Cells.Codes[x, y] = 2950;
                                }

                                break;


                            // Class 78 downward: the code pairs are 2831/2813 for own class 72 and
                            // 2670/2652 otherwise.
                            case 78:

                                if (Bootstrap.Collision.Get(Cells.Codes[x, y]) == 72)
                                {
                                    Cells.Codes[x, y] = 2831;
                                    this.SetCodeUpdated(x, y + 1, (short)2813);
                                }
                                else
                                {
                                    Cells.Codes[x, y] = 2670;
                                    this.SetCodeUpdated(x, y + 1, (short)2652);
                                };


                                Owners.SetOwner(x, y + 1, Owners.GetOwner(x, y));
                                // Downward moves flag the neighbour again after SetCodeUpdated, as
                                // in ApplyPieceRules.
                                Updates.SetUpdated(x, y + 1, true);

                                break;


                            // Class 79 is handled only for downward moves. Only the current cell
                            // is rewritten, to the same code a class-78 move would leave (2831 or
                            // 2670). There is no neighbour write and no owner copy.
                            case 79:

                                if (Bootstrap.Collision.Get(Cells.Codes[x, y]) == 72)
                                {
                                    Cells.Codes[x, y] = 2831;
                                }
                                else
                                {
                                    Cells.Codes[x, y] = 2670;
                                };


                                break;


                            default:


                                // Blocked downward move: 2950 for own class 72, 2755 otherwise.
                                if (Bootstrap.Collision.Get(Cells.Codes[x, y]) == 72)
                                {
                                    Cells.Codes[x, y] = 2950;
                                }
                                else
                                {
                                    Cells.Codes[x, y] = 2755;
                                }

                                break;
                        }


                        break;


                    // Left means x - 1.
                    case 3: // Move left.

                        int leftType = Bootstrap.Collision.Get(Cells.GetCode(x - 1, y));

                        switch (leftType)
                        {
                            case 2:
                            case 3:
                            case 5:
                            case 7:
                            case 8:
                            case 9:
                            case 10:
                            case 11:
                            case 12:
                            case 30:
                            case 31:
                            case 37:
                            case 38:
                            case 62:
                            case 75:


                                if (Bootstrap.Collision.Get(Cells.Codes[x, y]) == 71)
                                {
                                    // Leftward hits pass false, like upward ones, and the hitter
                                    // is left as 2934.
                                    this.Hit(x - 1, y, x, y, false);
                                    Cells.Codes[x, y] = 2934;
                                }
                                else
                                {
                                    Cells.Codes[x, y] = 2950;
                                }

                                break;


                            case 78:


                                // Class 78 leftward: 2848/2865 for own class 72 and 2687/2704
                                // otherwise. The current cell is written before the neighbour in
                                // this direction.
                                if (Bootstrap.Collision.Get(Cells.Codes[x, y]) == 72)
                                {
                                    Cells.Codes[x, y] = 2848;
                                    this.SetCode(x - 1, y, (short)2865);
                                }
                                else
                                {
                                    Cells.Codes[x, y] = 2687;
                                    this.SetCode(x - 1, y, (short)2704);
                                };


                                // Owner copied to the left-hand neighbour, which is then flagged,
                                // because SetCode does not flag it itself.
                                Owners.SetOwner(x - 1, y, Owners.GetOwner(x, y));
                                Updates.SetUpdated(x - 1, y, true);

                                break;


                            default:


                                // Blocked leftward move: 2950 for own class 72, 2755 otherwise.
                                if (Bootstrap.Collision.Get(Cells.Codes[x, y]) == 72)
                                {
                                    Cells.Codes[x, y] = 2950;
                                }
                                else
                                {
                                    Cells.Codes[x, y] = 2755;
                                }

                                break;
                        }


                        break;
                }


                break;


            // Fixed upward kind. Its body matches the kind-72 up branch code for code.
            case 73:

                {
                    // Class of the cell above.
                    int upType = Bootstrap.Collision.Get(Cells.GetCode(x, y - 1));

                    switch (upType)
                    {
                        case 2:
                        case 3:
                        case 5:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 30:
                        case 31:
                        case 37:
                        case 38:
                        case 62:
                        case 75:


                            // Own class 71 hits and becomes 2916. Any other class becomes 2950.
                            if (Bootstrap.Collision.Get(Cells.Codes[x, y]) == 71)
                            {
                                this.Hit(x, y - 1, x, y, false);
                                Cells.Codes[x, y] = 2916;
                            }
                            else
                            {
                                Cells.Codes[x, y] = 2950;
                            }

                            break;


                        case 78:


                            // Own class 72 gives 2797 above and 2780 here. Otherwise the pair is
                            // 2636/2619.
                            if (Bootstrap.Collision.Get(Cells.Codes[x, y]) == 72)
                            {
                                this.SetCode(x, y - 1, (short)2797);
                                Cells.Codes[x, y] = 2780;
                            }
                            else
                            {
                                this.SetCode(x, y - 1, (short)2636);
                                Cells.Codes[x, y] = 2619;
                            };


                            // The neighbour above inherits this cell's owner and is flagged.
                            Owners.SetOwner(x, y - 1, Owners.GetOwner(x, y));
                            Updates.SetUpdated(x, y - 1, true);

                            break;


                        default:


                            // Blocked: 2950 for own class 72, 2755 otherwise.
                            if (Bootstrap.Collision.Get(Cells.Codes[x, y]) == 72)
                            {
                                Cells.Codes[x, y] = 2950;
                            }
                            else
                            {
                                Cells.Codes[x, y] = 2755;
                            }

                            break;
                    }


                    break;
                }


            // Fixed rightward kind, matching the kind-72 right branch.
            case 74:

                {
                    int rightType = Bootstrap.Collision.Get(Cells.GetCode(x + 1, y));

                    switch (rightType)
                    {
                        case 2:
                        case 3:
                        case 5:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 30:
                        case 31:
                        case 37:
                        case 38:
                        case 62:
                        case 75:


                            // Own class 71 hits with flag true and becomes 2941.
                            if (Bootstrap.Collision.Get(Cells.Codes[x, y]) == 71)
                            {
                                this.Hit(x + 1, y, x, y, true);
                                Cells.Codes[x, y] = 2941;
                            }
                            else
                            {
                                Cells.Codes[x, y] = 2950;
                            }

                            break;


                        case 78:


                            // Own class 72 gives 2899 here and 2881 on the right. Otherwise the
                            // pair is 2738/2720, written through SetCodeUpdated.
                            if (Bootstrap.Collision.Get(Cells.Codes[x, y]) == 72)
                            {
                                Cells.Codes[x, y] = 2899;
                                this.SetCodeUpdated(x + 1, y, (short)2881);
                            }
                            else
                            {
                                Cells.Codes[x, y] = 2738;
                                this.SetCodeUpdated(x + 1, y, (short)2720);
                            };


                            // Owner copied to the right-hand cell, with no separate SetUpdated
                            // call.
                            Owners.SetOwner(x + 1, y, Owners.GetOwner(x, y));

                            break;


                        default:


                            // Blocked: 2950 for own class 72, 2755 otherwise.
                            if (Bootstrap.Collision.Get(Cells.Codes[x, y]) == 72)
                            {
                                Cells.Codes[x, y] = 2950;
                            }
                            else
                            {
                                Cells.Codes[x, y] = 2755;
                            }

                            break;
                    }


                    break;
                }


            // Fixed downward kind. The 75 here is a CellKind value and is unrelated to the
            // Collision value 75 in the blocking list below.
            case 75:

                {
                    int downType = Bootstrap.Collision.Get(Cells.GetCode(x, y + 1));

                    switch (downType)
                    {
                        case 2:
                        case 3:
                        case 5:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 30:
                        case 31:
                        case 37:
                        case 38:
                        case 62:
                        // Collision class 75 is one of the classes that block the move.
                        case 75:


                            if (Bootstrap.Collision.Get(Cells.Codes[x, y]) == 71)
                            {
                                // Downward hit with flag true, leaving 2925.
                                this.Hit(x, y + 1, x, y, true);
                                Cells.Codes[x, y] = 2925;
                            }
                            else
                            {
                                Cells.Codes[x, y] = 2950;
                            }

                            break;


                        case 78:

                            // Own class 72 gives 2831 here and 2813 below. Otherwise the pair is
                            // 2670/2652.
                            if (Bootstrap.Collision.Get(Cells.Codes[x, y]) == 72)
                            {
                                Cells.Codes[x, y] = 2831;
                                this.SetCodeUpdated(x, y + 1, (short)2813);
                            }
                            else
                            {
                                Cells.Codes[x, y] = 2670;
                                this.SetCodeUpdated(x, y + 1, (short)2652);
                            };


                            Owners.SetOwner(x, y + 1, Owners.GetOwner(x, y));
                            // Neighbour flagged again after SetCodeUpdated, as in the kind-72 down
                            // branch.
                            Updates.SetUpdated(x, y + 1, true);

                            break;


                        case 79:

                            // Class 79 below rewrites only this cell and leaves the neighbour and
                            // ownership unchanged.
                            if (Bootstrap.Collision.Get(Cells.Codes[x, y]) == 72)
                            {
                                Cells.Codes[x, y] = 2831;
                            }
                            else
                            {
                                Cells.Codes[x, y] = 2670;
                            };


                            break;


                        default:


                            // Blocked: 2950 for own class 72, 2755 otherwise.
                            if (Bootstrap.Collision.Get(Cells.Codes[x, y]) == 72)
                            {
                                Cells.Codes[x, y] = 2950;
                            }
                            else
                            {
                                Cells.Codes[x, y] = 2755;
                            }

                            break;
                    }


                    break;
                }


            // Fixed leftward kind, matching the kind-72 left branch.
            case 76:

                {
                    int leftType = Bootstrap.Collision.Get(Cells.GetCode(x - 1, y));

                    switch (leftType)
                    {
                        case 2:
                        case 3:
                        case 5:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 30:
                        case 31:
                        case 37:
                        case 38:
                        case 62:
                        case 75:


                            // Leftward hit with flag false, leaving 2934.
                            if (Bootstrap.Collision.Get(Cells.Codes[x, y]) == 71)
                            {
                                this.Hit(x - 1, y, x, y, false);
                                Cells.Codes[x, y] = 2934;
                            }
                            else
                            {
                                Cells.Codes[x, y] = 2950;
                            }

                            break;


                        case 78:


                            // Own class 72 gives 2848 here and 2865 on the left. Otherwise the
                            // pair is 2687/2704.
                            if (Bootstrap.Collision.Get(Cells.Codes[x, y]) == 72)
                            {
                                Cells.Codes[x, y] = 2848;
                                this.SetCode(x - 1, y, (short)2865);
                            }
                            else
                            {
                                Cells.Codes[x, y] = 2687;
                                this.SetCode(x - 1, y, (short)2704);
                            };


                            // The left-hand cell inherits the owner and is flagged, because
                            // SetCode is used for the write.
                            Owners.SetOwner(x - 1, y, Owners.GetOwner(x, y));
                            Updates.SetUpdated(x - 1, y, true);

                            break;


                        default:


                            // Blocked: 2950 for own class 72, 2755 otherwise.
                            if (Bootstrap.Collision.Get(Cells.Codes[x, y]) == 72)
                            {
                                Cells.Codes[x, y] = 2950;
                            }
                            else
                            {
                                Cells.Codes[x, y] = 2755;
                            }

                            break;
                    }


                    break;
                }

        };

        // Runs on every call, whatever the kind or outcome, so effect 36 is queued at (x, y) even
        // when nothing moved.
        this.AddEffect(36, x, y);
    }


    /// <summary>
    /// Advances the animation frame of a cell while active, looping within its range.
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    protected void AdvanceCounter(int x, int y)
    {
        // While IsActive is false, the code and the effect queue are both left unchanged.
        if (IsActive)
        {

            // The codes form two loops of eight: 1550 to 1557 and 1558 to 1565. For example, 1556
            // becomes 1557, and 1557 wraps back to 1550.
            if (Cells.Codes[x, y] == 1557)
            {
                Cells.Codes[x, y] = 1550;
            }
            else if (Cells.Codes[x, y] == 1565)
            {
                // The upper loop wraps in the same way: 1565 becomes 1558.
                Cells.Codes[x, y] = 1558;
            }
            else
            {
                // Any other code is incremented by one with no range check. A code outside both
                // loops keeps climbing on each active call.
                Cells.Codes[x, y]++;
            }

            // Effect 10 is queued on every active call, including wrap-arounds.
            AddEffect(10, x, y);
        }
    }
}
