// Stand-in for the articy:draft Unity runtime's ArticyFlowPlayer (articy runtime, not available here).
using System;
using System.Collections.Generic;
using Articy.Unity.Interfaces;
using UnityEngine;

namespace Articy.Unity
{
    /// <summary>
    /// Walks the articy flow graph. It pauses on dialogues, dialogue fragments and flow fragments,
    /// and passes through hubs, conditions (output pin 0 when true, 1 when false), instructions and
    /// jumps, checking input pin conditions and running output pin and instruction scripts. On each
    /// pause it calls OnFlowPlayerPaused and then OnBranchesUpdated on every
    /// IArticyFlowPlayerCallbacks component of its GameObject; the end of a flow is reported as
    /// OnFlowPlayerPaused(null) with no branches. Branches are forecast on a shadow copy of the
    /// global variables, so working out IsValid changes nothing. Play, StartOn and
    /// FinishCurrentPausedObject asked for inside a callback run once the callback pair is done;
    /// a Play asked for on a pause the flow has already left (an earlier request moved it on) is
    /// dropped, so a pause moves on once however many callbacks ask for it.
    /// </summary>
    public class ArticyFlowPlayer : MonoBehaviour
    {
        private const int MaxSteps = 256;

        /// <summary>When true (the default), branches whose conditions fail are left out of the reported list.</summary>
        public bool ignoreInvalidBranches = true;

        private IArticyObject startOn;
        private IFlowObject current;
        private List<Branch> branches = new List<Branch>();
        private bool inCallbacks;
        private int pauses;
        private readonly Queue<Action> queued = new Queue<Action>();

        /// <summary>
        /// The object the flow starts on. Setting it restarts the flow at once: the player pauses on
        /// it (or walks through it when it is a hub, condition, instruction or jump). Null stops the flow.
        /// </summary>
        public IArticyObject StartOn
        {
            get { return startOn; }
            set
            {
                startOn = value;
                Run(() => StartFlow(value));
            }
        }

        /// <summary>The object the flow is paused on (no reference when not paused).</summary>
        public ArticyRef CurrentObject
        {
            get { return new ArticyRef(current as ArticyObject); }
        }

        /// <summary>Plays the branch with index aBranchIndex of the reported list (nothing when there is none).</summary>
        public void Play(int aBranchIndex = 0)
        {
            int askedOn = pauses;
            Run(() =>
            {
                if (askedOn == pauses && aBranchIndex >= 0 && aBranchIndex < branches.Count)
                {
                    PlayBranch(branches[aBranchIndex]);
                }
            });
        }

        /// <summary>Plays aBranch: runs the scripts on its way, then pauses on its target or ends the flow.</summary>
        public void Play(Branch aBranch)
        {
            int askedOn = pauses;
            Run(() =>
            {
                if (askedOn == pauses && aBranch != null)
                {
                    PlayBranch(aBranch);
                }
            });
        }

        /// <summary>
        /// Leaves the paused object: runs the instruction of its output pin aOutputPinIndex once and
        /// clears the current object and branches (no callbacks).
        /// </summary>
        public void FinishCurrentPausedObject(int aOutputPinIndex = 0, int aConnectionIndex = 0, FlowPlayerFinishFlags aFlags = FlowPlayerFinishFlags.None)
        {
            Run(() =>
            {
                var owner = current as IOutputPinsOwner;
                current = null;
                branches = new List<Branch>();
                if (owner != null)
                {
                    var pins = owner.GetOutputPins();
                    if (aOutputPinIndex >= 0 && aOutputPinIndex < pins.Count)
                    {
                        pins[aOutputPinIndex].Evaluate();
                    }
                }
            });
        }

        private void Run(Action aAction)
        {
            if (inCallbacks)
            {
                queued.Enqueue(aAction);
                return;
            }
            aAction();
        }

        private void StartFlow(IArticyObject aObject)
        {
            current = null;
            branches = new List<Branch>();
            var node = aObject as IFlowObject;
            if (node == null)
            {
                return;
            }
            if (IsPausable(node) || !(node is IInputPinsOwner || node is IOutputPinsOwner))
            {
                Pause(node);
                return;
            }
            var found = new List<Branch>();
            Enter(node, new Forecast(this), found, 0);
            var chosen = found.Find(b => b.IsValid) ?? (found.Count > 0 ? found[0] : null);
            if (chosen == null)
            {
                EndFlow();
                return;
            }
            PlayBranch(chosen);
        }

        private void PlayBranch(Branch aBranch)
        {
            foreach (var step in aBranch.Path)
            {
                if (step is IOutputPin pin)
                {
                    pin.Evaluate();
                }
                else if (step is IOutcomeEvaluator instruction)
                {
                    instruction.Evaluate();
                }
            }
            if (aBranch.Target is IPin || aBranch.Target == null)
            {
                EndFlow();
            }
            else
            {
                Pause(aBranch.Target);
            }
        }

        private void Pause(IFlowObject aNode)
        {
            current = aNode;
            var found = ComputeBranches(aNode);
            var reported = new List<Branch>();
            foreach (var branch in found)
            {
                if (branch.IsValid || !ignoreInvalidBranches)
                {
                    reported.Add(branch);
                }
            }
            branches = reported;
            Notify(aNode, reported);
        }

        private void EndFlow()
        {
            current = null;
            branches = new List<Branch>();
            Notify(null, branches);
        }

        private void Notify(IFlowObject aNode, List<Branch> aBranches)
        {
            pauses++;
            var callbacks = GetComponents<IArticyFlowPlayerCallbacks>();
            inCallbacks = true;
            try
            {
                foreach (var callback in callbacks)
                {
                    callback.OnFlowPlayerPaused(aNode);
                }
                foreach (var callback in callbacks)
                {
                    // The player's own list, as the runtime hands it: SceneHandler keeps it and
                    // clears it when the dialogue ends (a read-only view would throw there).
                    callback.OnBranchesUpdated(aBranches);
                }
            }
            finally
            {
                inCallbacks = false;
            }
            while (!inCallbacks && queued.Count > 0)
            {
                queued.Dequeue()();
            }
        }

        private static bool IsPausable(IFlowObject aNode)
        {
            return aNode is IDialogue || aNode is IDialogueFragment || aNode is IFlowFragment;
        }

        /// <summary>Every way on from aNode: into a container through its input pins, else out through its output pins.</summary>
        private List<Branch> ComputeBranches(IFlowObject aNode)
        {
            var found = new List<Branch>();
            var forecast = new Forecast(this);
            var entered = false;
            if ((aNode is IDialogue || aNode is IFlowFragment) && aNode is IInputPinsOwner container)
            {
                foreach (var pin in container.GetInputPins())
                {
                    foreach (var connection in pin.GetOutgoingConnections())
                    {
                        entered = true;
                        Follow(connection.Target, connection.TargetPin, forecast.Fork(), found, 0);
                    }
                }
            }
            if (!entered && aNode is IOutputPinsOwner owner)
            {
                foreach (var pin in owner.GetOutputPins())
                {
                    LeaveBy(pin, forecast.Fork(), found, 0);
                }
            }
            forecast.Done();
            return found;
        }

        private void LeaveBy(IOutputPin aPin, Forecast aForecast, List<Branch> aFound, int aDepth)
        {
            aForecast.Path.Add(aPin);
            aPin.Evaluate(aForecast.MethodProvider, aForecast.Variables);
            var connections = aPin.GetOutgoingConnections();
            if (connections.Count == 0)
            {
                aFound.Add(aForecast.ToBranch(aPin));
                return;
            }
            foreach (var connection in connections)
            {
                Follow(connection.Target, connection.TargetPin, connections.Count > 1 ? aForecast.Fork() : aForecast, aFound, aDepth + 1);
            }
        }

        private void Follow(ArticyObject aTarget, ulong aPinId, Forecast aForecast, List<Branch> aFound, int aDepth)
        {
            if (aDepth > MaxSteps || ReferenceEquals(aTarget, null))
            {
                return;
            }
            var node = (IFlowObject)aTarget;
            if (aTarget is IInputPinsOwner inputs)
            {
                var pin = inputs.GetInputPins().Find(p => p.Id == aPinId);
                if (pin != null)
                {
                    if (!pin.Evaluate(aForecast.MethodProvider, aForecast.Variables))
                    {
                        aForecast.Valid = false;
                    }
                    Enter(node, aForecast, aFound, aDepth);
                    return;
                }
            }
            if (aTarget is IOutputPinsOwner outputs)
            {
                var pin = outputs.GetOutputPins().Find(p => p.Id == aPinId);
                if (pin != null)
                {
                    LeaveBy(pin, aForecast, aFound, aDepth);
                    return;
                }
            }
            Enter(node, aForecast, aFound, aDepth);
        }

        private void Enter(IFlowObject aNode, Forecast aForecast, List<Branch> aFound, int aDepth)
        {
            if (IsPausable(aNode) || !(aNode is IOutputPinsOwner owner))
            {
                aFound.Add(aForecast.ToBranch(aNode));
                return;
            }
            if (aNode is IJump jump)
            {
                Follow(jump.Target, jump.TargetPin, aForecast, aFound, aDepth + 1);
                return;
            }
            var pins = owner.GetOutputPins();
            if (aNode is ICondition && aNode is IConditionEvaluator condition)
            {
                var index = condition.Evaluate(aForecast.MethodProvider, aForecast.Variables) ? 0 : 1;
                if (index < pins.Count)
                {
                    LeaveBy(pins[index], aForecast, aFound, aDepth + 1);
                }
                return;
            }
            if (aNode is IInstruction && aNode is IOutcomeEvaluator instruction)
            {
                aForecast.Path.Add(instruction);
                instruction.Evaluate(aForecast.MethodProvider, aForecast.Variables);
            }
            foreach (var pin in pins)
            {
                LeaveBy(pin, pins.Count > 1 ? aForecast.Fork() : aForecast, aFound, aDepth + 1);
            }
        }

        /// <summary>One way being forecast: its steps, validity and shadow variables.</summary>
        private class Forecast
        {
            public List<object> Path = new List<object>();
            public bool Valid = true;
            public BaseGlobalVariables Variables;
            public IBaseScriptMethodProvider MethodProvider;

            public Forecast(ArticyFlowPlayer aPlayer)
            {
                var variables = ArticyDatabase.DefaultGlobalVariables;
                Variables = variables == null ? null : variables.CreateShadowCopy();
                MethodProvider = ArticyDatabase.DefaultMethodProvider;
            }

            private Forecast()
            {
            }

            public Forecast Fork()
            {
                return new Forecast
                {
                    Path = new List<object>(Path),
                    Valid = Valid,
                    Variables = Variables == null ? null : Variables.CreateShadowCopy(),
                    MethodProvider = MethodProvider
                };
            }

            public Branch ToBranch(IFlowObject aTarget)
            {
                return new Branch { Target = aTarget, IsValid = Valid, Path = Path };
            }

            public void Done()
            {
                if (MethodProvider != null)
                {
                    MethodProvider.IsCalledInForecast = false;
                }
            }
        }
    }
}
